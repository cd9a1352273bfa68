#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono in a virtual X display.
# Each run gets its own HOME (user settings, ~/Excel from the Excel stand-in, ~/PDF from the printer).
set -euo pipefail
cd "$(dirname "$0")"
packages="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
dotnet build tests/OrienteeringStation.Tests/OrienteeringStation.Tests.csproj -nologo -v q
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# The printer stand-in: CUPS with the cups-pdf printer "PDF" as default; cups-pdf writes to ~/PDF of the
# account that prints (from /etc/passwd, not $HOME).
if command -v cupsd >/dev/null; then
  pgrep -x cupsd >/dev/null || { cupsd; sleep 1; }
  lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
  lpadmin -d PDF
fi
export CUPS_PDF_OUT="$(getent passwd "$(id -un)" | cut -d: -f6)/PDF"
export HOME="$(mktemp -d)"
status=0
xvfb-run -a -s "-screen 0 1600x1000x24" \
  mono "$runner" tests/OrienteeringStation.Tests/bin/Debug/net48/OrienteeringStation.Tests.dll -parallel none -noshadow \
  | tee "$HOME/xunit.log" || status=$?
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$HOME/xunit.log" | tail -n 1)
if [ -n "$summary" ]; then
  read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
  echo "tests: $((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
fi
exit "$status"

namespace OrienteeringStation
{
    /// <summary>
    /// Передача текста, принятого мастер-станцией (serialPort1), в поток формы.
    /// </summary>
    public delegate void LineReceivedEvent(string POT);

    /// <summary>
    /// Передача текста, принятого программируемой станцией (serialPort2), в поток формы.
    /// </summary>
    public delegate void LineReceivedEvent1(string POT1);
}

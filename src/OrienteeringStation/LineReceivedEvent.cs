namespace OrienteeringStation
{
    /// <summary>
    /// Передача текста, принятого мастер-станцией (serialPort1), в поток формы.
    /// </summary>
    public delegate void LineReceivedEvent(string text);

    /// <summary>
    /// Передача текста, принятого программируемой станцией (serialPort2), в поток формы.
    /// </summary>
    public delegate void LineReceivedEvent1(string text);
}

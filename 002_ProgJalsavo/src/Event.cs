namespace ProgJalsavo
{
    /// <summary>
    /// Operation kinds carried by ProgEventArgs; values follow declaration order, starting at zero.
    /// </summary>
    public enum TYPE_EVENT { Programming, Reading, MessageProgramming, LanguageVerify, ImageProgramming, ImageReading, ReadLanguage };
    /// <summary>
    /// Ok is declared last, so it has the highest value.
    /// </summary>
    public enum TYPE_RESULT { PortError, TimeoutError, Error, DeviceError, Ok };

    public delegate void ProgEventHandler(object sender, ProgEventArgs e);
}

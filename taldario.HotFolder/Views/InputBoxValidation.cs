namespace taldario.HotFolder.Views
{
    /// <summary>
    /// The answer of an input check: whether the input may be taken, and the message to show.
    /// </summary>
    public class InputBoxValidation
    {
        public InputBoxValidation(bool isValid, string message)
        {
            IsValid = isValid;
            Message = message;
        }

        public bool IsValid { get; }

        public string Message { get; }
    }
}

using System;

namespace taldario.HotFolder.Properties
{
    /// <summary>
    ///     ReSharper will discover annotations in presentation layer
    ///     and use this information during code inspection: the method raises PropertyChanged.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}

/// <summary>
/// How a converter treats a null proxy: PassNullToNative writes a null pointer, any other option
/// throws an argument-null error that names ArgName.
/// </summary>
internal enum ManagedProxyToNativeOption
{
    PassNullToNative = 1,
}

internal class ManagedProxyToNativeParameter
{
    internal ManagedProxyToNativeParameter(ManagedProxyToNativeOption option, string argName)
    {
        Option = option;
        ArgName = argName;
    }

    internal ManagedProxyToNativeOption Option { get; }

    internal string ArgName { get; }
}

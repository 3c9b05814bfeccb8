namespace ValnoLia.Modules.Contract.Plugin
{
    /// <summary>Calls a command of an external service; returns the service's result text.</summary>
    public delegate string CallExtServiceHandler(string serviceCode, string paramName, string callParams);

    /// <summary>Writes an entry of the external-service transaction log.</summary>
    public delegate void SaveLogHandler(string serviceCode, string source, int operationId, int receiptid, string transId, int resultType, string content);

    /// <summary>Traces a plugin's message.</summary>
    public delegate void TraceHandler(string serviceCode, string content);

    /// <summary>Runs a script function in the integration's page.</summary>
    public delegate void ExecScriptHandler(string serviceCode, string function, params object[] args);
}

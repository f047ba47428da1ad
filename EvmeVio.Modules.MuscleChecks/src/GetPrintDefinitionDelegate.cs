namespace EvmeVio.Modules.MuscleChecks {
    /// <summary>
    /// GetPrintDefinitionDelegate Delegate
    /// </summary>
    /// <returns></returns>
    public delegate MCPrintConfiguration GetPrintDefinition();
}

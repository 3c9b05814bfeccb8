namespace ValnoLia.Document.Base.Validation {

    /// <summary>
    /// A validation rule: returns false when the target breaks it, and may set
    /// <see cref="RuleArgs.Description"/> to say why.
    /// </summary>
    public delegate bool RuleHandler(object target, RuleArgs e);
}

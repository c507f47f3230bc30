using System;
using DORTATIA.Config;

/// <summary>
/// Marks a field that holds a template symbol (or a plain value) of the given kind, for the tools
/// that check templates against the views that read them.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
public class TemplateSymbolAttribute : Attribute
{
	public readonly TemplateSymbolType symbolType;

	public TemplateSymbolAttribute(TemplateSymbolType symbolType)
	{
		this.symbolType = symbolType;
	}
}

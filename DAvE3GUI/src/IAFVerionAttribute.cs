using System;
using System.Reflection;

/// <summary>
/// Summary description for IAFVerionAttribute.
/// </summary>

[AttributeUsage(AttributeTargets.Assembly)]
public class IAFVerionAttribute : Attribute
{
    /// <summary>
    /// Applies only to assemblies. The field holds the string given where the attribute is
    /// declared.
    /// </summary>
    public string version = string.Empty;
    public IAFVerionAttribute(string version)
	{
		this.version = version;
	}
}

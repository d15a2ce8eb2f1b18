using System;

/// <summary>
/// Base of the shop's tabs.
/// </summary>
[Serializable]
public class TabBase
{
}

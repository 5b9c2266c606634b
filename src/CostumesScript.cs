using UnityEngine;

/// <summary>
/// UIScript's panel buttons set only Eye, Lip, Hair and Beard.
/// </summary>
public enum ItemType
{
    None,
    Lip,
    Hair,
    Eye,
    Beard,
    Acs
}

public enum MirrorType
{
    Horizontal,
    Vertical
}

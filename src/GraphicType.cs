/// <summary>
/// Graphics quality levels, ordered from best (0) to lowest (2).
/// </summary>
public enum GraphicType
{
    High,
    Medium,
    Low
}

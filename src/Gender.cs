/// <summary>
/// Gender enum with explicit values, where zero stands for unknown.
/// </summary>
public enum Gender
{
	UNKNOW = 0,
	MALE = 1,
	FEMALE = 2,
}

namespace LuaInterface
{
	/// <summary>
	/// None is zero so an unset operation is the default.
	/// </summary>
	public enum EventOp
	{
		None = 0,//nothing
		Add,//add event op
		Sub,//sub event op
	}
}

public partial class Core_Objects_TG_GameWrap
{
}

// Stand-in for Boo.Lang's RuntimeServices (Boo.Lang is not served by NuGet): only the call the scripts
// make, setting a named property of the target through reflection.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static void SetProperty(object target, string name, object value) =>
			target.GetType().GetProperty(name).SetValue(target, value);
	}
}

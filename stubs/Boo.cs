// Stand-in for the Boo runtime (NuGet serves no Boo.Lang): only the member the game's scripts call.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		//this is Boo's truth test: null is false, a bool is itself, any other object is true
		public static bool ToBool(object value) {
			return value is bool ? (bool)value : value != null;
		}
	}
}

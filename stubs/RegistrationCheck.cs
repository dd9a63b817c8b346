// STAND-IN: the licence key check. The key scheme is not part of this project, so this
// stand-in refuses every name and code pair and the copy stays unregistered.

namespace ionTimer
{
	public static class RegistrationCheck
	{
		public static bool IsValid(string name, string code)
		{
			return false;
		}
	}
}

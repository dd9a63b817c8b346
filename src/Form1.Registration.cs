namespace ionTimer
{
	public partial class Form1
	{
		/// <summary>
		/// Whether the name and code that LoadFormSettings read from the registry pass the
		/// licence check.
		/// </summary>
		private bool GetRegistration()
		{
			return RegistrationCheck.IsValid(regUserName, regUserCode);
		}
	}
}

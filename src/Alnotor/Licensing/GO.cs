namespace Alnotor.Licensing
{
	public static class GO
	{
		/// <summary>Decrypts a cloud token the cloud server encrypted for this device: issue 5.</summary>
		public static string DecryptForDevice(string value) { throw new System.NotImplementedException(); }
	}
}

using System;
using System.Collections;

namespace LandaNia.Logic
{
	/// <summary>
	/// Keeps, for each temporary registration number, the time it was first activated on this
	/// machine. Subclasses decide where the list is stored.
	/// </summary>
	public abstract class TemporaryRegistrationHandler
	{
		/// <summary>
		/// The activations, each a TemporaryActivation; filled by LoadTemporaryRegistrations.
		/// </summary>
		protected ArrayList allTempActivations = new ArrayList();

		#region public functions
		/// <summary>
		/// True when the number has been activated on this machine.
		/// </summary>
		public bool IsActivated(string registrationNumber)
		{
			LoadTemporaryRegistrations();
			return FindActivation(registrationNumber) != null;
		}

		/// <summary>
		/// The UTC ticks of the number's activation. A number not activated yet is activated now,
		/// and the list is saved.
		/// </summary>
		public long GetActivationTicks(string registrationNumber)
		{
			LoadTemporaryRegistrations();
			TemporaryActivation activation = FindActivation(registrationNumber);
			if (activation == null)
			{
				activation = new TemporaryActivation(registrationNumber, DateTime.UtcNow.Ticks);
				allTempActivations.Add(activation);
				SaveTemporaryRegistrations();
			}
			return activation.ActivationTicks;
		}
		#endregion

		#region abstract functions
		protected abstract void LoadTemporaryRegistrations();

		protected abstract void SaveTemporaryRegistrations();
		#endregion

		#region private members
		private TemporaryActivation FindActivation(string registrationNumber)
		{
			foreach (object obj in allTempActivations)
			{
				TemporaryActivation activation = obj as TemporaryActivation;
				if (activation != null && activation.RegistrationNumber == registrationNumber)
				{
					return activation;
				}
			}
			return null;
		}

		[Serializable]
		private class TemporaryActivation
		{
			public string RegistrationNumber;
			public long ActivationTicks;

			public TemporaryActivation(string registrationNumber, long activationTicks)
			{
				RegistrationNumber = registrationNumber;
				ActivationTicks = activationTicks;
			}
		}
		#endregion
	}
}

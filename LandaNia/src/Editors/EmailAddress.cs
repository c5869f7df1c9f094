/*
 * Holds an e-mail string that must pass validation when constructed, along with a flag saying
 * whether it may be deleted. A single static checker, set once in the static constructor to
 * regular-expression validation, serves every instance. IsValidEmail runs the checker, then reads
 * its Validated result. Equality compares the stored strings only when both objects share the same
 * runtime type.
 */
using System;
using System.Windows.Forms;
namespace LandaNia.Editors
{
	public class EmailAddress
	{
		private static LandaNia.Logic.EMail.eMailChecker m_Checker;
		private string m_Email;
		
		public EmailAddress(string email) : this(email,true)
		{
		}

		private bool m_CanDelete = true;
		public EmailAddress(string email, bool canDelete)
		{
			// Invalid input throws here, so no instance is created with a string the checker
			// rejected.
			if (!IsValidEmail(email))
				throw (new Exception("Not a valid E-mail"));
			m_Email = email;
			m_CanDelete = canDelete;
		}

		public string Email
		{
			get
			{
				return m_Email;
			}
		}

		public bool CanDelete
		{
			get
			{
				return m_CanDelete;
			}
		}

		static EmailAddress()
		{
			m_Checker = new LandaNia.Logic.EMail.eMailChecker();
			m_Checker.ValidationType = LandaNia.Logic.EMail.EMailValidationType.RegulareExpression;
		
		}

		/// <summary>
		/// Overrides default equals if the emails are the same.
		/// </summary>
		/// <param name="obj">Object to compare to</param>
		/// <returns>True if email is the same, false if not.</returns>
		public override bool Equals(object obj)
		{
			// An EmailAddress and a UserEmailAddress holding the same string are unequal: their
			// types differ, so the code falls through to base.Equals, which compares references.
			if ((obj != null)&&(obj.GetType().Equals(this.GetType())))
				return ((EmailAddress)obj).Email.Equals(this.Email);
			return base.Equals (obj);
		}

		public static bool IsValidEmail (string email)
		{
			// Validated is read only after ValidateEMail on the shared checker, so the two calls
			// must stay in this order.
			m_Checker.ValidateEMail(email);
			return m_Checker.Validated;
		}
	}

	public class UserEmailAddress : EmailAddress
	{
		public UserEmailAddress(string email) : this(email, true)
		{
		}

		/// <summary>
		/// Validation and the delete flag are handled entirely by the base constructor.
		/// </summary>
		public UserEmailAddress(string email, bool canDelete) : base (email, canDelete)
		{
		}
	}
}

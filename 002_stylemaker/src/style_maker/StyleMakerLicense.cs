/*
 * Holds the program's license state in memory and reports it to the user. The code in
 * license_status_ selects the message that ShowLicenseStatusMessageBox shows. For evaluation or
 * rental authorizations, UpdateEvalTime deducts elapsed minutes from the stored remainder and
 * writes the new value through the open license file handle. A handle of 0 means no file is open,
 * so writes fail and CloseLicenseFile does nothing.
 */
using System;
using System.Windows.Forms;

namespace style_maker
{
	public partial class StyleMakerLicense
		: IDisposable
	{
		/// <summary>
		/// These defaults describe an uninitialized license: status 0 makes the status message
		/// report a file error, and no file handle is held. Elapsed evaluation time counts from
		/// construction until the first update.
		/// </summary>
		public StyleMakerLicense()
		{
			string EMPTY_STR = "";
			license_folder_path_ = EMPTY_STR;
			license_file_path_ = EMPTY_STR;
			license_file_handle_ = 0;
			license_status_ = 0; /// "not initialized" or "invalid file"
			is_network_license_ = false;
			serial_number_ = EMPTY_STR;
			last_authorization_code_ = EMPTY_STR; /// belongs with serial # !
			evaluation_minutes_remaining_ = 0;
			evaluation_extension_minutes_ = 0;
			authorization_type_ = eAuthorizationType.typeEvaluation;
			expiration_info_ = eExpiration.onDate;
			invalid_license_description_ = EMPTY_STR;
			DateTime now = DateTime.Now;
			last_eval_update_time_ = now;
		}

		private void CloseLicenseFile()
		{
			// Resetting the handle to 0 means a second call does nothing, and later
			// evaluation-time writes fail instead of using a closed handle.
			int licFileHandle = license_file_handle_;
			if (licFileHandle != 0)
			{
				Module1.pp_lfclose(licFileHandle);
				license_file_handle_ = 0;
			}
		}

		public void ShowLicenseStatusMessageBox()
		{
			string msg;
			bool showMessage = true;
			// showMessage starts as true. Only a valid retail license (1) stays silent, and an
			// expiring license (6) is shown only near its end. Codes not listed fall back to
			// invalid_license_description_.
			switch (license_status_)
			{
				case 0: // not initialized or no file found
					msg = String.Format(Module1.gm("Error finding/using license file {0}"), license_file_path_);
					break;

				case 1: // valid retail version
					msg = Module1.gm("Valid Retail Version.");
					showMessage = false;
					break;

				case 2: // demo
					// Any demo whose expiration mode is not afterXTime is reported as expired.
					if (expiration_info_ == eExpiration.afterXTime)
					{
						int nMins = evaluation_minutes_remaining_;
						msg = String.Format(Module1.gm("Valid Demo Version that will expire in {0} minutes."), nMins);
					}
					else // expired evaluation
					{
						msg = Module1.gm("Sorry, your demo trial has expired.");
					}
					break;

				case 3: // (denigration) Looks like something got copied!
					msg = Module1.gm("Error 3 - Application copied? Invalid Version Information.");
					break;

				case 4: // (denigration) expired version
					msg = Module1.gm("Sorry, your license has expired.");
					break;

				case 5: // (denigration) application clock set back May have to "deauthorize"
					msg = Module1.gm("System clock turned back.");
					break;

				case 6: // (denigration) valid version that will expire.
					msg = String.Format(Module1.gm("Valid Version - This license will expire on {0}."), GetExpirationDateString());
					DateTime now = DateTime.Now;
					// TimeSpan.Days truncates toward zero. With 20 days left nothing is shown,
					// with 14 days and some hours the message appears, and a past date gives a
					// negative value, which also shows it.
					showMessage = (expiration_date_ - now).Days <= 14; /// only warn when the expiration is near
					break;

				case 7: // (denigration) exceeded number of licenses
					msg = Module1.gm("The program exceeded number of licenses.");
					break;

				default:
					msg = invalid_license_description_;
					break;
			}
			if (showMessage)
				MessageBox.Show(msg, Module1.gm("Licensing Information"));
		}

		public string GetExpirationDateString()
		{
			if (expiration_info_ == eExpiration.neverExpires)
				return Module1.gm("Never");

			DateTime expDate = expiration_date_;
			return expDate.ToString();
		}

		/// only adjusts times for rental or evaluation authorizations
		public bool UpdateEvalTime( bool force_update )
		{
			// Authorization types other than evaluation and rental need no bookkeeping and report
			// success. For those two, at most 15 minutes are deducted per call, and false means
			// the file write failed after a message was shown.
			int delta_minutes;
			switch (authorization_type_)
			{
				default:
					return true;

				case eAuthorizationType.typeEvaluation:
				case eAuthorizationType.typeRental:
					{
						int cur = GetRemainingEvalTime();
						int orig = evaluation_minutes_remaining_;
						delta_minutes = orig - cur;
						// Under one minute elapsed: nothing is written unless force_update asks
						// for it.
						if (delta_minutes < 1 && !force_update)
							return true;
						// Example: 120 stored and 90 computed gives a delta of 30, which is
						// capped, so 105 is written.
						if (delta_minutes > 15)
							cur = orig - 15;

						int fhLF = license_file_handle_;
						/// Update our in-mem record.
						if (fhLF != 0)
						{
							evaluation_minutes_remaining_ = cur;
							if (Module1.pp_setvarnum( fhLF, 9, cur) != 1)
							{
								MessageBox.Show(String.Format(Module1.gm("Unable to update the evaluation time. Make sure that {0} is writable."), license_file_path_), Module1.gm("Licensing Information"));
								return false;
							}
						}
						else
						{
							MessageBox.Show(String.Format(Module1.gm("Unable to update the evaluation time. Make sure that {0} is writable."), license_file_path_), Module1.gm("Licensing Information"));
							return false;
						}
						/// note the update time for the next update.
						DateTime now = DateTime.Now;
						last_eval_update_time_ = now;
					}
					break;
			}
			return true;
		}

		private bool SetNumEvaluationMinutes(int minutes)
		{
			int fhLF = license_file_handle_;
			if (fhLF == 0)
				return false;

			evaluation_minutes_remaining_ = minutes;
			return (Module1.pp_setvarnum(fhLF, 9, minutes) == 1);
		}

		/// <summary>
		/// Subtracts the Minutes component of the time since the last update from the stored
		/// remainder, never going below 0: 60 stored with 10 minutes elapsed gives 50. A zero
		/// update time returns the stored value unchanged, and a clock set back counts as one
		/// minute.
		/// </summary>
		private int GetRemainingEvalTime()
		{
			DateTime updTm = last_eval_update_time_;
			TimeSpan span;
			if (updTm == new DateTime(0))
				return evaluation_minutes_remaining_;

			span = (DateTime.Now - last_eval_update_time_);
			if (span.CompareTo(new TimeSpan(0)) < 0)
				span = new TimeSpan(0, 0, 1, 0); /// time error, computer time goofed or something, etc. give them a minute.

			int cur = evaluation_minutes_remaining_ - span.Minutes;
			return (cur <= 0) ? 0 : cur;
		}

		private int GetNumEvaluationMinutes()
		{
			return evaluation_minutes_remaining_;
		}

		private DateTime GetExpirationDate()
		{
			return expiration_date_;
		}

		private void ReleaseLicense()
		{
			CloseLicenseFile();
		}

		protected virtual void Dispose(bool disposing)
		{
			if( disposing )
            {
				ReleaseLicense();
            }
        }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private string license_folder_path_;
		private string license_file_path_;
		private int license_file_handle_;
		private int license_status_;
		private bool is_network_license_;
		private string serial_number_;
		private string last_authorization_code_;
		private string system_dir_filename_;
		private DateTime expiration_date_;

		private int evaluation_minutes_remaining_;
		private int evaluation_extension_minutes_;
		/// used to keep track of when to collect evaluation minutes
		private DateTime last_eval_update_time_;

		private eAuthorizationType authorization_type_;
		private eExpiration expiration_info_;
		private string invalid_license_description_;
	}
}

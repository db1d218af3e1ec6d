/*
 * Reads the program's licence file through the pp_ calls into the licence fields and adds any
 * pending extension minutes to the evaluation time. It then decides from the stored dates, type
 * and expiry kind whether the program may run, leaving a status code in license_status_. The two
 * enums give the stored numbers their meaning by position, so 0 means typeEvaluation and onDate.
 */
using System;
using System.IO;

namespace style_maker
{
	public enum eAuthorizationType { typeEvaluation, typeRental, typeRetail }

	public enum eExpiration { onDate, afterXTime, neverExpires }

	public partial class StyleMakerLicense
	{
		private const string kLicenseFileName = "StyleBuilder.lf";

		// variables of the licence file
		private const int kVarAuthorizationType = 1;
		private const int kVarExpirationType = 2;
		private const int kVarExpirationDate = 3;
		private const int kVarSerialNumber = 4;
		private const int kVarAuthorizationCode = 5;
		private const int kVarNetworkLicense = 6;
		private const int kVarLastUsedDate = 7;
		private const int kVarExtensionMinutes = 8;
		private const int kVarEvaluationMinutes = 9;

		/// <summary>
		/// Opens the licence file in exeUpPath and reads its state. The path is set before the
		/// file is opened, so the status box can name it when the file can't be used. Returns
		/// false when the program must stop; the file stays open for the evaluation-time writes.
		/// </summary>
		public unsafe bool InitLicenseFromLicenseFile(string exeUpPath, HINSTANCE__* hInstance)
		{
			license_folder_path_ = exeUpPath;
			license_file_path_ = Path.Combine(exeUpPath, kLicenseFileName);
			license_status_ = 0;
			// A return code other than 1 and a zero handle both count as failure, and in either
			// case the handle is left at 0.
			if (Module1.pp_lfopen(license_file_path_, 0, 0, AppConfig.AppShortName, out license_file_handle_) != 1
				|| license_file_handle_ == 0)
			{
				license_file_handle_ = 0;
				return false;
			}

			int value;
			Module1.pp_getvarnum(license_file_handle_, kVarAuthorizationType, out value);
			authorization_type_ = (eAuthorizationType)value;
			Module1.pp_getvarnum(license_file_handle_, kVarExpirationType, out value);
			expiration_info_ = (eExpiration)value;
			Module1.pp_getvardate(license_file_handle_, kVarExpirationDate, out expiration_date_);
			Module1.pp_getvarchar(license_file_handle_, kVarSerialNumber, out serial_number_);
			Module1.pp_getvarchar(license_file_handle_, kVarAuthorizationCode, out last_authorization_code_);
			Module1.pp_getvarnum(license_file_handle_, kVarNetworkLicense, out value);
			is_network_license_ = value != 0;
			Module1.pp_getvarnum(license_file_handle_, kVarEvaluationMinutes, out evaluation_minutes_remaining_);
			Module1.pp_getvarnum(license_file_handle_, kVarExtensionMinutes, out evaluation_extension_minutes_);
			// Pending extension minutes are added once. The stored extension is cleared only when
			// SetNumEvaluationMinutes succeeds, so a failed set is tried again on the next start.
			// For example, 30 remaining and 60 pending give 90, and the extension becomes 0.
			if (evaluation_extension_minutes_ > 0
				&& SetNumEvaluationMinutes(GetNumEvaluationMinutes() + evaluation_extension_minutes_))
			{
				evaluation_extension_minutes_ = 0;
				Module1.pp_setvarnum(license_file_handle_, kVarExtensionMinutes, 0);
			}
			DateTime lastUsed;
			Module1.pp_getvardate(license_file_handle_, kVarLastUsedDate, out lastUsed);
			// The current time is stored once and serves as the reference for both the last-used
			// check and the expiry check below.
			last_eval_update_time_ = DateTime.Now;

			bool keepGoing;
			// The checks run in this order. A last-used date later than now stops the program with
			// status 5, whatever the licence type.
			if (lastUsed > last_eval_update_time_)
			{
				license_status_ = 5;
				keepGoing = false;
			}
			else if (authorization_type_ == eAuthorizationType.typeEvaluation
				|| authorization_type_ == eAuthorizationType.typeRental)
			{
				// Evaluation and rental licences get status 2 either way. They run only when their
				// expiry kind is afterXTime and minutes remain.
				license_status_ = 2;
				keepGoing = expiration_info_ == eExpiration.afterXTime && GetNumEvaluationMinutes() > 0;
			}
			else if (expiration_info_ == eExpiration.neverExpires)
			{
				// Any other type that never expires runs with status 1.
				license_status_ = 1;
				keepGoing = true;
			}
			else
			{
				// Otherwise the expiry date decides: a date strictly later than now runs with
				// status 6, else status 4. An expiry equal to now therefore stops the program.
				keepGoing = GetExpirationDate() > last_eval_update_time_;
				license_status_ = keepGoing ? 6 : 4;
			}
			return keepGoing;
		}
	}
}

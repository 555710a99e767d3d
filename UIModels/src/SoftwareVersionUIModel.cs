using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using AxisCommonModel.Attributes;

namespace UIModels
{
	/// <summary>
	/// Row model for the software update grid. The release notes link is derived from the Version
	/// text.
	/// </summary>
	public class SoftwareVersionUIModel : BaseUIModel<int>
	{
		#region Member Variables

		private string _version;
		private bool _isFirstMinorVersion;
		/// <summary>
		/// Notes exist from 2.10 onward. A major version below 2 has none, major 2 needs a minor
		/// version of at least 10, and any minor version counts above 2.
		/// </summary>
		private const short MinimumMajorVersionWithNotes = 2;
		private const short MinimumMinorVersionWithNotes = 10;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets for Version
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(SortOn = "Version", Width = 150)]
		[Display(Name = "Version", Order = 1)]
		public string Version
		{
			get { return _version; }
			set
			{
				_version = value;
				// IsNotesVisible depends on Version through ReleaseNotesPdf, so the setter raises
				// it even though Version itself is not notified.
				OnPropertyChanged(() => IsNotesVisible);
			}
		}

		/// <summary>
		/// Gets or sets for VersionAvailableOn
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(Width = 150)]
		[Display(Name = "Version Available On", Order = 2)]
		public DateTime? VersionAvailableOn { get; set; }

		/// <summary>
		/// Gets or sets for IsVersionSkipped
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(Width = 150)]
		[Display(Name = "Version Skipped?", Order = 3)]
		public bool IsVersionSkipped { get; set; }

		/// <summary>
		/// Gets or sets for DownloadStatus
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(Width = 150)]
		[Display(Name = "Download Status", Order = 4)]
		public string DownloadStatus { get; set; }

		/// <summary>
		/// Gets or sets for DownloadProgress
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(Width = 150)]
		[Display(Name = "Download %", Order = 5)]
		public int? DownloadProgress { get; set; }

		/// <summary>
		/// Gets or sets for DownloadStartedAt
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(Width = 150)]
		[Display(Name = "Download Started At", Order = 6)]
		public DateTime? DownloadStartedAt { get; set; }

		/// <summary>
		/// Gets or sets for DownloadEndedAt
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(Width = 150)]
		[Display(Name = "Download Ended At", Order = 7)]
		public DateTime? DownloadEndedAt { get; set; }

		/// <summary>
		/// Gets or sets for DownloaUrl
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(Width = 300)]
		[Display(Name = "Download Url", Order = 8)]
		public string DownloadUrl { get; set; }

		/// <summary>
		/// Gets or sets for UpgradedDate
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(Width = 300)]
		[Display(Name = "Upgraded Date", Order = 9)]
		public DateTime? UpgradedDate { get; set; }

		/// <summary>
		/// Gets or sets for IsResetDownloadButtonVisible
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsResetDownloadButtonVisible { get; set; }

		/// <summary>
		/// Gets or sets for IsVersionSkippedCheckBoxEnabled
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsVersionSkippedCheckBoxEnabled { get; set; }

		/// <summary>
		/// Gets or sets for IsInstallButtonVisible
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsInstallButtonVisible { get; set; }

		/// <summary>
		/// Gets or sets for ReleaseNotesPdf
		/// </summary>
		[Display(AutoGenerateField = false)]
		public string ReleaseNotesPdf
		{
			get
			{
				// An empty or null version never has notes.
				if (string.IsNullOrEmpty(Version))
				{
					return string.Empty;
				}

				// Split the version into segments
				var tokens =
					Version.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries)
						.Select(v => v.Trim())
						.ToList();
				// A single segment has no minor number to build the file name from.
				if (tokens.Count() < 2)
				{
					return string.Empty;
				}

				// Get major version and check for minimum condition
				short majorVersion;
				if (!short.TryParse(tokens[0], out majorVersion) || majorVersion < MinimumMajorVersionWithNotes)
				{
					return string.Empty;
				}

				// This getter also assigns MajorVersion and MinorVersion, without notification.
				// They change only when the getter runs and gets this far.
				MajorVersion = majorVersion;
				short minorVersion;
				var isMinorParsed = short.TryParse(tokens[1], out minorVersion);

				// If major version is 2, check that the first minor version is at least 10
				if (majorVersion == MinimumMajorVersionWithNotes)
				{
					if (!isMinorParsed || minorVersion < MinimumMinorVersionWithNotes)
					{
						return string.Empty;
					}
				}

				MinorVersion = minorVersion;

				// The file name uses the trimmed token text, not the parsed numbers, so "02" stays
				// "02".
				return
					string.Format(
						"http://www.vendor-support.example/supportpublic/AXIS_SoftwareUpdateNotes_{0}_{1}.pdf",
						tokens[0],
						tokens[1]);
			}
		}

		/// <summary>
		/// Gets or sets for MajorVersion
		/// </summary>
		[Display(AutoGenerateField = false)]
		public short MajorVersion { get; set; }

		/// <summary>
		/// Gets or sets for MinorVersion
		/// </summary>
		[Display(AutoGenerateField = false)]
		public short MinorVersion { get; set; }

		/// <summary>
		/// Gets or sets for IsNotesVisible
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsNotesVisible
		{
			// Notes are shown only when a link exists and this row is flagged as the first minor
			// version.
			get { return !string.IsNullOrEmpty(ReleaseNotesPdf) && IsFirstMinorVersion; }
		}

		/// <summary>
		/// Gets or sets for IsFirstMinorVersion
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsFirstMinorVersion
		{
			get { return _isFirstMinorVersion; }
			set
			{
				// Returning on an unchanged value avoids raising both notifications for nothing.
				if (_isFirstMinorVersion == value)
				{
					return;
				}

				_isFirstMinorVersion = value;
				OnPropertyChanged(() => IsFirstMinorVersion);
				OnPropertyChanged(() => IsNotesVisible);
			}
		}

		#endregion
	}
}

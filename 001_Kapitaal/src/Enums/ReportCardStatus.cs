/*
 * Report card states; each Description repeats its member name unchanged.
 */
using System.ComponentModel;

namespace Kapitaal.Enums;

public enum ReportCardStatus
{
	[Description("Open")]
	Open,

	[Description("Pending")]
	Pending,

	[Description("Closed")]
	Closed
}

/// <summary>
/// Outcomes a dialog can report: yes, no, rated, remind, declined or closed.
/// </summary>
public enum AndroidDialogResult {
	YES, NO, RATED, REMIND, DECLINED, CLOSED
}

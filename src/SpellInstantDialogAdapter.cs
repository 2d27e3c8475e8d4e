/// <summary>
/// Instant-dialog adapter that adds nothing to BaseInstantDialogAdapter.
/// </summary>
public class SpellInstantDialogAdapter : BaseInstantDialogAdapter
{
}

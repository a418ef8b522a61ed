/*
 * Two enable choices, where DoNothing is 0 and is therefore the default value.
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay
	}
}

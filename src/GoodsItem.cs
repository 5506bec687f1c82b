/// <summary>
/// Goods type codes as int constants rather than an enum.
/// </summary>
public class GoodsItem {
	public static class GoodsType {
		public const int money = 0;
		public const int grenadeAndFlashBomb = 1;
		public const int medical = 8;
	}
}

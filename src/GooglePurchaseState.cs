/// <summary>
/// Purchase states with fixed values: 0 purchased, 1 canceled, 2 refunded.
/// </summary>
public enum GooglePurchaseState {
	PURCHASED = 0,
	CANCELED  = 1,
	REFUNDED  = 2
}

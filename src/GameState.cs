/// <summary>
/// Game states that GameAnalyticsManager logs by their names: menus, views and loading.
/// </summary>
public enum GameState
{
    MENU,
    PLAYER_MENU,
    SHOP_VIEW,
    COLLECTION_VIEW,
    LOADING
}

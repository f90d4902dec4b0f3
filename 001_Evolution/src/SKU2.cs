/// <summary>
/// Артикул товара в каждом магазине.
/// </summary>
public class SKU2
{
    public string Android;
    public string Apple;
    public string Web;
    public string WP8;
    public string Facebook;
    public string MyMailRu;
}

// Imported by Tema_1_SetTileState and Tema_2_SetTileState; nothing in it is used.
namespace Assets.Asset_Main.Asset_Scripts
{
}

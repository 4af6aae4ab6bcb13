/*
 * Callback signature that receives the identifier string of a clicked menu item.
 */
namespace Siemens.SinuTrain.FrameapplicationWPF {
  public delegate void MenuItemClicked(string strMnuItemId);
}

/*
 * Handler signature for a failed Direct2D load or render.
 */
namespace CyvaRa
{
	public delegate void D2DRenderingFailedEventHandler(object sender, D2DRenderingFailedEventArgs e);
}

/*
 * Result codes naming which Direct2D or Direct3D 9Ex step failed.
 */
namespace CyvaRa.Enum
{
	public enum D2DRenderingResultCode
	{
		NoError,
		Load_D2DBitmap_Failed,
		Pre_Direct3DCreate9Ex_Failed,
		Direct3DCreate9Ex_Failed,
		Direct3D9Ex_CreateDeviceEx_Failed,
		Direct3D9Ex_CreateDevice_Null,
		GetSharedSurface_Failed,
		RenderTarget_Render2_Failed,
		Unknown
	}
}

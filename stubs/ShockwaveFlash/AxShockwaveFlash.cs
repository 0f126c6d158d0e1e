// Stand-in for the Flash ActiveX control host. That control is a renderer and is not rebuilt here;
// the program only declares a field of this type and never drives it.
namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : System.Windows.Forms.Control
    {
    }
}

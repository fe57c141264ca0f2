// Sustituto del control de Gma.QrCodeNet (QrCodeImgControl): un PictureBox con el nivel de corrección y la zona de silencio que fija el diseñador.
using System.Windows.Forms;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel { L, M, Q, H }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules { Zero = 0, Two = 2, Four = 4 }
}

namespace Gma.QrCodeNet.Encoding.Windows.Forms
{
    public class QrCodeImgControl : PictureBox
    {
        public ErrorCorrectionLevel ErrorCorrectLevel { get; set; }
        public Render.QuietZoneModules QuietZoneModule { get; set; }
    }
}

namespace EvviTor {
using com.calitha.goldparser;
using System.Web;
using AL4_GUI;
using AL4;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Media;

}

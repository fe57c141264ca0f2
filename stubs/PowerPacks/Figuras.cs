// Sustituto de las figuras de Microsoft.VisualBasic.PowerPacks (ShapeContainer, RectangleShape): un contenedor que dibuja sus rectángulos.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        public string Name { get; set; }
        internal ShapeContainer Parent;
        internal abstract void Dibujar(Graphics g);
    }

    public class RectangleShape : Shape
    {
        public Point Location { get; set; }
        public Size Size { get; set; }

        internal override void Dibujar(Graphics g)
        {
            // Only a black outline is drawn, whereas the PowerPacks RectangleShape also offers
            // fill, border color, border width and corner radius.
            g.DrawRectangle(Pens.Black, new Rectangle(Location, Size));
        }
    }

    public class ShapeCollection
    {
        private readonly ShapeContainer contenedor;
        private readonly List<Shape> figuras = new List<Shape>();

        internal ShapeCollection(ShapeContainer contenedor)
        {
            this.contenedor = contenedor;
        }

        internal IEnumerable<Shape> Figuras { get { return figuras; } }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape figura in shapes)
            {
                figura.Parent = contenedor;
                figuras.Add(figura);
            }
            contenedor.Invalidate();
        }
    }

    public class ShapeContainer : Control
    {
        public ShapeCollection Shapes { get; private set; }

        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape figura in Shapes.Figuras)
            {
                figura.Dibujar(e.Graphics);
            }
        }
    }
}

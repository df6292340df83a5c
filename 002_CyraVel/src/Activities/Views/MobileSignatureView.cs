/*
 * A full-screen, borderless Windows Forms form that captures a handwritten signature and returns
 * it as image bytes in Signature. While the mouse button is held, each mouse move records one dot
 * in Shapes, and Paint redraws every recorded dot. Accept renders the form to a bitmap, finds the
 * inked bounds with getArea, crops to them, redraws the dots shifted into the crop on a white
 * bitmap, converts the result to a byte array and closes with OK. Clear empties the dots. Cancel
 * empties them, sets Signature to null and closes with Cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace CyraVel.Activities.Views
{
    public class MobileSignatureView : System.Windows.Forms.Form
    {
        private bool close;
        /// <summary>
        /// Holds the dots in the order they were drawn. Paint draws from it and Accept redraws from
        /// it.
        /// </summary>
        private Shapes Shapes = new Shapes();
        private bool Mouse_Down;
        private bool AddNewLine;
        private System.Drawing.Point Mouse_Position;
        private System.Drawing.Color BrushColour;
        private float BrushPixelSize;
        private int ShapeNumber;
        private System.Drawing.Point Last_Position;
        private bool LineStarted;
        private System.Drawing.Bitmap bmp;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// Signature stays null until Accept fills it, and Cancel sets it back to null.
        /// </summary>
        public byte[] Signature { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MobileSignatureView()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            BrushColour = Color.Black;
            // Each dot is a filled circle 4 pixels across.
            BrushPixelSize = 4;

            Signature = null;
        }

        private void MobileSignatureView_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            {
                // Every paint redraws all the dots, each as a circle whose top-left corner is at
                // its Location and whose diameter is its Width.
                foreach (Shape item in Shapes)
                {
                    using (SolidBrush brush = new SolidBrush(item.Colour))
                    {
                        g.FillEllipse(brush, item.Location.X, item.Location.Y, item.Width, item.Width);
                    }
                }

                if (AddNewLine)
                {
                    using (SolidBrush brush = new SolidBrush(BrushColour))
                    {
                        g.FillEllipse(brush, Mouse_Position.X, Mouse_Position.Y, BrushPixelSize, BrushPixelSize);
                    }
                    AddNewLine = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MobileSignatureView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Mouse_Down = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MobileSignatureView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A dot is added only while the button is held, and each move event adds exactly one
            // dot. Nothing joins the dots, so a fast stroke leaves gaps between them.
            if (Mouse_Down)
            {
                Mouse_Position = e.Location;
                Shapes.Add(new Shape(e.Location, BrushPixelSize, BrushColour, ShapeNumber));

                AddNewLine = true;

                // Invalidate queues a repaint of the whole form, which draws the new dot along
                // with all the earlier ones.
                Invalidate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MobileSignatureView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Mouse_Down = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AcceptButton_Click(object sender, EventArgs e)
        {
            // Creating a bitmap of the current form
            System.Drawing.Size formSize = this.ClientSize;
            // The bitmap is the size of the client area, but the drawing target leaves out its
            // bottom 75 pixels. The button panel docked at the bottom is 74 pixels high.
            bmp = new System.Drawing.Bitmap(formSize.Width, formSize.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            // Drawing the control on the bitmap
            Rectangle rect = new Rectangle(0, 0, formSize.Width, formSize.Height - 75);
            this.DrawToBitmap(bmp, rect);

            // Get an image of the signature
            Rectangle cropArea = getArea(bmp);
            Shape shape;
            // The crop starts 25 pixels below the found top. Its width is the found width plus a
            // tenth of the bitmap width, for example 101 extra pixels at 1016 wide.
            // The crop is kept inside the bitmap.
            System.Drawing.Bitmap FinalImage = bmp.Clone(Rectangle.Intersect(new Rectangle(cropArea.X, (cropArea.Y + 25), (int)(cropArea.Width + bmp.Width * 0.1), bmp.Height), new Rectangle(0, 0, bmp.Width, bmp.Height)), System.Drawing.Imaging.PixelFormat.DontCare);

            // Creating final bitmap for the signature
            Bitmap saveBmp = new Bitmap(FinalImage.Width, FinalImage.Height);
            Rectangle finalImageBounds = new Rectangle(0, 0, FinalImage.Width, FinalImage.Height);
            Graphics.FromImage(saveBmp).DrawImage(FinalImage, finalImageBounds);
            
            //Create Bitmap of just the signature
            Graphics graphicsHandle = Graphics.FromImage(saveBmp);
            // The copied image is painted over with white, so the saved bitmap holds only the
            // redrawn dots.
            graphicsHandle.Clear(Color.White);
           

            //Redraw the image onto the final bitmap
            for (int i = 0; i < Shapes.Count; i++)
            {
                //Offset shapes by amount cropped
                shape = Shapes[i];
                
                // Shape is a class, so this offset moves the stored dot itself. For example, with
                // a crop at X 100 and Y 50, a dot at (150, 90) moves by (-100, -25) to (50, 65).
                shape.Location.Offset((cropArea.X * -1), ((cropArea.Y * -1) + 25));

                Shapes[i] = shape;

                graphicsHandle.FillEllipse(new System.Drawing.SolidBrush(Shapes[i].Colour), Shapes[i].Location.X, Shapes[i].Location.Y, Shapes[i].Width, Shapes[i].Width);
            }

            //Convert to a byte[]
            TypeConverter bitmapConverter = TypeDescriptor.GetConverter(typeof(Bitmap));

            // The Bitmap type converter turns the image into a byte array, which the caller reads
            // from Signature after the form closes with OK.
            Signature = (byte[])bitmapConverter.ConvertTo(saveBmp, typeof(byte[]));

         
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Rectangle getArea(Bitmap img)
        {
            // Only pixels that are exactly white count as background. Any other colour counts as
            // ink, including anti-aliased dot edges.
            System.Drawing.Color BackColor = System.Drawing.Color.White;

            int minX = 0;
            int minY = 0;
            int maxX = img.Width;
            int maxY = img.Height;
            int count;

            //Get Minimum X for the cropped area
            count = 0;
            while (count < img.Width)
            {
                for (int i = 0; i < img.Height; i++)
                {
                    if (img.GetPixel(count, i).ToArgb() != BackColor.ToArgb())
                    {
                        // Setting count past the end ends the outer loop once a hit is found, and the
                        // increment after it takes it one further, so the last column stays the
                        // minimum. The other three scans use the same pattern.
                        count = img.Width;
                        break;
                    }

                }

                count++;

                // For example, with columns 0 to 9 blank and ink in column 10, minX climbs to 10,
                // and the hit pushes count to Width + 1, which skips the assignment. When the
                // image is completely blank, minX ends at Width.
                if (count != img.Width + 1)
                {
                    minX = count;
                }

            }

            //Get Maximum X for the cropped area
            count = img.Width - 1;
            // This scan runs from the right edge down to column 1. With ink at most in column 80
            // of a 100-pixel-wide image, maxX stops at 80. Column 0 is never scanned here.
            while (count > 0)
            {
                for (int i = 0; i < img.Height; i++)
                {
                    if (img.GetPixel(count, i).ToArgb() != BackColor.ToArgb())
                    {
                        count = -1;
                        break;
                    }

                }

                count--;

                if (count != -2)
                {
                    maxX = count;
                }

            }

            //Get Minimum Y for the cropped area
            count = 0;
            // The row scans mirror the column scans and give the first inked row as minY.
            while (count < img.Height)
            {
                for (int i = 0; i < img.Width; i++)
                {
                    if (img.GetPixel(i, count).ToArgb() != BackColor.ToArgb())
                    {
                        count = img.Height;
                        break;
                    }

                }

                count++;

                if (count != img.Height + 1)
                {
                    minY = count;
                }

            }

            //Get Maximum Y for the cropped area
            count = img.Height - 1;
            // This scan gives the last inked row as maxY, scanning down to row 1.
            while (count > 0)
            {
                for (int i = 0; i < img.Width; i++)
                {
                    if (img.GetPixel(i, count).ToArgb() != BackColor.ToArgb())
                    {
                        count = -1;
                        break;
                    }

                }

                count--;

                if (count != -2)
                {
                    maxY = count;
                }

            }


            // Width and height are the differences of the found bounds. For example, minX 10, maxX
            // 80, minY 20 and maxY 60 give (10, 20, 70, 40). Each scan makes one GetPixel call per
            // pixel until it finds ink.
            return new System.Drawing.Rectangle(minX, minY, maxX - minX, maxY - minY);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearButton_Click(object sender, EventArgs e)
        {
            Shapes.Clear();
            System.Drawing.Size formSize = this.ClientSize;
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(formSize.Width, formSize.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            Rectangle rect = new Rectangle(0, 0, formSize.Width, formSize.Height - 75);
            this.DrawToBitmap(bmp, rect);

            // With no dots left, the repaint leaves the drawing area white.
            Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Clearing the dots and setting Signature to null before closing means a cancelled
            // form returns no image.
            Shapes.Clear();
            Signature = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();

            close = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bottom panel with Clear, the "Sign Here" label, Accept and Cancel, and wires
        /// the mouse and paint events that capture strokes. The form then opens maximized and
        /// borderless, so its size at run time is the screen's and not 1016 by 628.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 554);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1016, 74);
            this.panel1.TabIndex = 2;
            this.panel1.TabStop = true;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Cyan;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(48, 27);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 36);
            this.button2.TabIndex = 2;
            this.button2.Text = "Clear";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(426, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Sign Here";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Cyan;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(821, 27);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(123, 36);
            this.button3.TabIndex = 0;
            this.button3.Text = "Cancel";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.CancelButton_Click);
            this.button3.BackColor = System.Drawing.Color.Cyan;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.BackColor = System.Drawing.Color.Cyan;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.panel1.BackColor = System.Drawing.Color.White;

            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Cyan;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(680, 27);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(123, 36);
            this.button1.TabIndex = 1;
            this.button1.Text = "Accept";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.AcceptButton_Click);

            // 
            // MobileSignatureView
            // 
            this.ClientSize = new System.Drawing.Size(1016, 628);
            this.Controls.Add(this.panel1);
            this.Name = "MobileSignatureView";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MobileSignatureView_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MobileSignatureView_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MobileSignatureView_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MobileSignatureView_MouseUp);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            BackColor = System.Drawing.Color.White;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label1.BackColor = System.Drawing.Color.White;
            label1.BackColor = System.Drawing.Color.White;
            

        }
    }
    /// <summary>
    /// The ink dots of a signature, in the order they were drawn.
    /// </summary>
    public class Shapes : System.Collections.Generic.List<Shape>
    {
    }

    /// <summary>
    /// One ink dot. Location is the top-left corner of its bounding square, and Width is its
    /// diameter. Because Shape is a class, changing a dot taken from Shapes changes the stored dot.
    /// </summary>
    public class Shape
    {
        public System.Drawing.Point Location;
        public float Width;
        public System.Drawing.Color Colour;
        public int ShapeNumber;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shape(System.Drawing.Point location, float width, System.Drawing.Color colour, int shapeNumber)
        {
            Location = location;
            Width = width;
            Colour = colour;
            ShapeNumber = shapeNumber;
        }
    }
}

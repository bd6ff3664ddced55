/*
 * Runs the main window. It owns one Terrain, which draws into the bitmap behind the canvas. Each
 * control's event goes to a Terrain setter, and where the image on show depends on that setting,
 * DrawImage redraws it. The loaded flag, taken from LoadFile, gates both drawing and zoom clicks.
 * A click on a grid at least as large as the canvas opens a zoomed window. isActiveZoom, which
 * DrawImage clears, then decides whether arrow keys pan that window or go to the focused control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LandformsClassifier
{
    /// <summary>
    /// Main window: the canvas, the file to open, the choice of image and the settings that
    /// Terrain draws with.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Draws into canvas.Image through the Graphics made in the constructor; every image,
        /// setting and zoom in this form goes through it.
        /// </summary>
        private Terrain terrain;
        /// <summary>
        /// True only after the latest LoadFile succeeded. A failed load turns it back off, so
        /// DrawImage and zoom clicks do nothing until a file loads.
        /// </summary>
        private bool loaded;
        private CheckBox[] featureCheckBoxes;
        private CheckBox[] parameterCheckBoxes;

        public MainForm()
        {
            InitializeComponent();

            // The bitmap matches the canvas size, and Terrain draws through a Graphics over this
            // very image, so the canvas and Terrain must keep sharing it.
            canvas.Image = new Bitmap(canvas.Width, canvas.Height);
            terrain = new Terrain(Graphics.FromImage(canvas.Image), canvas);

            // Indices as DrawTerrainFeatures and ComputeOverallH read them.
            featureCheckBoxes = new CheckBox[] { flatCheckBox, oppAspectCheckBox, terrainEdgesCheckBox, uniformSlopeCheckBox, curvedSlopeCheckBox };
            parameterCheckBoxes = new CheckBox[] { hzCheckBox, hsCheckBox, haCheckBox, hprCheckBox, hplCheckBox };
            // Pushes the designer's initial check states into Terrain, since the CheckedChanged
            // handlers only fire on later changes. One loop serves both arrays because each holds
            // five boxes.
            for (int i = 0; i < featureCheckBoxes.Length; i++)
            {
                terrain.SetTerrainFeature(i, featureCheckBoxes[i].Checked);
                terrain.SetParameter(i, parameterCheckBoxes[i].Checked);
            }
        }

        /// <summary>
        /// Draw the whole of the chosen image; nothing is drawn until a file is loaded
        /// </summary>
        private void DrawImage()
        {
            // Cleared before the loaded check, so after any full redraw, even with no file loaded,
            // arrow keys go back to the focused control.
            terrain.isActiveZoom = false;
            if (!loaded)
                return;
            if (zRadioButton.Checked)
                terrain.DrawTerrainZ();
            else if (slopeRadioButton.Checked)
                terrain.DrawTerrainSlope();
            else if (aspectRadioButton.Checked)
                terrain.DrawTerrainAspect();
            else if (profileCurvatureRadioButton.Checked)
                terrain.DrawTerrainProfileCurvature();
            else if (planCurvatureRadioButton.Checked)
                terrain.DrawTerrainPlanCurvature();
            else if (terrainFeaturesRadioButton.Checked)
                terrain.DrawTerrainFeatures();
            else if (landformsRadioButton.Checked)
                terrain.DrawLandforms();
            else if (hIndexRadioButton.Checked)
            {
                // Each component's own threshold goes into the combined index; the overall
                // threshold from tallNumericUpDown is used only when painting.
                terrain.ComputeOverallH((double)tzNumericUpDown.Value, (double)tsNumericUpDown.Value, (double)taNumericUpDown.Value,
                    (double)tprNumericUpDown.Value, (double)tplNumericUpDown.Value);
                terrain.DrawHImage((double)tallNumericUpDown.Value);
            }
            else if (hzRadioButton.Checked)
                terrain.DrawHimageOfZ((double)tzNumericUpDown.Value);
            else if (hsRadioButton.Checked)
                terrain.DrawHimageOfSlope((double)tsNumericUpDown.Value);
            else if (haRadioButton.Checked)
                terrain.DrawHimageOfAspect((double)taNumericUpDown.Value);
            else if (hprRadioButton.Checked)
                terrain.DrawHimageOfProfileCurvature((double)tprNumericUpDown.Value);
            else if (hplRadioButton.Checked)
                terrain.DrawHimageOfPlanCurvature((double)tplNumericUpDown.Value);
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                loaded = terrain.LoadFile(openFileDialog.FileName);
                DrawImage();
            }
        }

        private void imageRadioButton_Click(object sender, EventArgs e)
        {
            DrawImage();
        }

        private void blackRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both on checking and on unchecking, so this one handler covers
            // both choices of background.
            terrain.setBackground(blackRadioButton.Checked);
            DrawImage();
        }

        private void featureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all five feature boxes: the sender's position in featureCheckBoxes is the
            // feature index passed to Terrain. The image is redrawn only when the features image
            // is the one on show.
            terrain.SetTerrainFeature(Array.IndexOf(featureCheckBoxes, sender), ((CheckBox)sender).Checked);
            if (terrainFeaturesRadioButton.Checked)
                DrawImage();
        }

        private void parameterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing is redrawn here; the change shows the next time DrawImage runs.
            terrain.SetParameter(Array.IndexOf(parameterCheckBoxes, sender), ((CheckBox)sender).Checked);
        }

        /// <summary>
        /// Zoom on the clicked cell, mapped back through the scale by which Terrain places the
        /// whole grid: columns from the left edge, rows upward from the bottom edge
        /// </summary>
        private void canvas_MouseClick(object sender, MouseEventArgs e)
        {
            if (!loaded || !terrain.availableZoom)
                return;
            int gridHeight = terrain.GetGridHeight();
            int gridWidth = terrain.GetGridWidth();
            // Zoom needs a grid at least as large as the canvas on both axes, so the scale below
            // is at most 1.
            if (gridHeight < canvas.Height || gridWidth < canvas.Width)
                return;
            // Example: a 100 x 100 canvas and a 250 x 250 grid give a scale of 0.4. A click at
            // (50, 50) gives column 125 and row 249 - (int)(49 / 0.4) = 127. The window corner
            // then becomes r = 77, c = 75.
            float scale = Math.Min((float)canvas.Width / gridWidth, (float)canvas.Height / gridHeight);
            int column = (int)(e.X / scale);
            int row = gridHeight - 1 - (int)((canvas.Height - 1 - e.Y) / scale);
            // The window must stay inside the grid, with the clicked cell at its middle.
            int r = Math.Max(0, Math.Min(row - canvas.Height / 2, gridHeight - canvas.Height));
            int c = Math.Max(0, Math.Min(column - canvas.Width / 2, gridWidth - canvas.Width));
            terrain.DrawParticularArea(r, c);
        }

        /// <summary>
        /// Arrow keys pan the zoomed window; caught here before the focused control takes them
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (terrain.isActiveZoom)
            {
                // Codes 0 to 3 run clockwise from up. Returning true marks the key as handled, so
                // the focused control does not receive it.
                switch (keyData)
                {
                    case Keys.Up:
                        terrain.ShiftArea(0);
                        return true;
                    case Keys.Right:
                        terrain.ShiftArea(1);
                        return true;
                    case Keys.Down:
                        terrain.ShiftArea(2);
                        return true;
                    case Keys.Left:
                        terrain.ShiftArea(3);
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

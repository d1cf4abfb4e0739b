/*
 * Small wait dialog with no control box that shows a status message and animates a bouncing red
 * marker across a list of panels on a 500 ms timer. Closing the form stops the timer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SynoNex
{
	public class EndlessProgressBarDlg : Form
	{
		private Label waitlabel;

		public Timer timer1;

		private IContainer components;

		private bool Increasing = true;

		private ArrayList panles = new ArrayList();

		public EndlessProgressBarDlg()
		{
			InitializeComponent();
			waitlabel.Text = "Downloading BrariVan Setup Wizard. Please wait.....";
			Application.DoEvents();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			waitlabel = new Label();
			timer1 = new Timer(components);
			SuspendLayout();
			waitlabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			waitlabel.Location = new Point(12, 33);
			waitlabel.Name = "waitlabel";
			waitlabel.Size = new Size(312, 23);
			waitlabel.TabIndex = 0;
			waitlabel.Text = "Downloading BrariVan Setup Wizard. Please wait.....";
			timer1.Interval = 500;
			timer1.Tick += new EventHandler(timer1_Tick);
			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(336, 88);
			ControlBox = false;
			Controls.Add(waitlabel);
			Name = "EndlessProgressBarDlg";
			StartPosition = FormStartPosition.CenterScreen;
			Closing += new CancelEventHandler(EndlessProgressBarDlg_Closing);
			ResumeLayout(false);
		}

		public Label WaitLabel()
		{
			return waitlabel;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Moves the first red panel one step per tick in the current direction and reverses at
			// either end. Example: with three panels and index 2 red, index 2 turns black, index 1
			// turns red and Increasing becomes false.
			for (int i = 0; i < panles.Count; i++)
			{
				if (((Panel)panles[i]).BackColor == Color.Red)
				{
					((Panel)panles[i]).BackColor = Color.Black;
					if (i == 0)
					{
						((Panel)panles[i + 1]).BackColor = Color.Red;
						Increasing = true;
					}
					else if (i == panles.Count - 1)
					{
						((Panel)panles[i - 1]).BackColor = Color.Red;
						Increasing = false;
					}
					else if (Increasing)
					{
						((Panel)panles[i + 1]).BackColor = Color.Red;
					}
					else
					{
						((Panel)panles[i - 1]).BackColor = Color.Red;
					}
					break;
				}
			}
		}

		private void EndlessProgressBarDlg_Closing(object sender, CancelEventArgs e)
		{
			timer1.Enabled = false;
		}
	}
}

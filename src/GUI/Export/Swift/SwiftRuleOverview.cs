/*
 * A panel that shows one SWIFT booking rule as three labelled text rows: its description, the
 * booking text of its first detail rule and its priority. The rows flow inside a light-gray strip
 * within a bordered frame.
 */
using System.Windows.Forms;
using FIBUExport.Configuration.Export.Swift;

namespace FIBUGUI.GUI.Export.Swift
{
    public class SwiftRuleOverview : UserControl
    {
        public SwiftRuleOverview(SwiftBookingRule swiftBookingRule)
        {
            // Must run first, because it creates bookingRuleFlowLayoutPanel, which the next lines
            // fill.
            InitializeComponent();
            bookingRuleFlowLayoutPanel.Controls.Add(new RuleOverviewTextItem("Buchungsregel", swiftBookingRule.Description));
            // Requires at least one detail rule and requires the first to be a SwiftDetailRule;
            // otherwise the index or the cast throws.
            bookingRuleFlowLayoutPanel.Controls.Add(new RuleOverviewTextItem("Buchungstext", ((SwiftDetailRule)swiftBookingRule.DetailRules[0]).BookingText));
            bookingRuleFlowLayoutPanel.Controls.Add(new RuleOverviewTextItem("Priorität", swiftBookingRule.Priority.ToString()));
        }

        #region private fields
        private System.ComponentModel.IContainer components = null;
        private Panel contentPanel;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The flow panel fills panel1, which is 767 pixels wide and anchored top, left and right,
        /// so the rows wrap within that width.
        /// </summary>
        private void InitializeComponent()
        {
            this.contentPanel = new System.Windows.Forms.Panel();
            this.swiftBookingRuleLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bookingRuleFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.contentPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contentPanel.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.contentPanel.Controls.Add(this.panel1);
            this.contentPanel.Controls.Add(this.swiftBookingRuleLabel);
            this.contentPanel.Location = new System.Drawing.Point(3, 3);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(12);
            this.contentPanel.Size = new System.Drawing.Size(799, 484);
            this.contentPanel.TabIndex = 0;
            // 
            // swiftBookingRuleLabel
            // 
            this.swiftBookingRuleLabel.AutoSize = true;
            this.swiftBookingRuleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.swiftBookingRuleLabel.Location = new System.Drawing.Point(15, 12);
            this.swiftBookingRuleLabel.Name = "swiftBookingRuleLabel";
            this.swiftBookingRuleLabel.Size = new System.Drawing.Size(117, 17);
            this.swiftBookingRuleLabel.TabIndex = 0;
            this.swiftBookingRuleLabel.Text = "Swift-Bookingrule";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Controls.Add(this.bookingRuleFlowLayoutPanel);
            this.panel1.Location = new System.Drawing.Point(15, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(767, 100);
            this.panel1.TabIndex = 1;
            // 
            // bookingRuleFlowLayoutPanel
            // 
            this.bookingRuleFlowLayoutPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bookingRuleFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bookingRuleFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.bookingRuleFlowLayoutPanel.Name = "bookingRuleFlowLayoutPanel";
            this.bookingRuleFlowLayoutPanel.Size = new System.Drawing.Size(767, 100);
            this.bookingRuleFlowLayoutPanel.TabIndex = 0;
            // 
            // SwiftRuleOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.contentPanel);
            this.Name = "SwiftRuleOverview";
            this.Size = new System.Drawing.Size(805, 490);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Label swiftBookingRuleLabel;
        private Panel panel1;
        private FlowLayoutPanel bookingRuleFlowLayoutPanel;
    }
}

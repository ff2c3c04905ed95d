/*
 * Lets the user move the booking configuration from one acquirer to another. The constructor fills
 * two combo boxes with the values of the AcquirerFrom and AcquirerTo enums. A click on the start
 * button clears two dictionaries that the form keeps as state, then calls doAcquirerChange. That
 * method runs a "from" step, which only collects the matching Swift filters and pattern templates,
 * and then a "to" step, which rewrites the collected objects in place. The shared
 * FibuSyncConfiguration is serialized, and the form closed, only when both steps are implemented.
 */
using FIBUGUI.CustomControls;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.TemplateFolder;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FIBUGUI.GUI.Misc {
    public partial class AcquirerChangeForm : Form {
        /// <summary>
        /// Filters collected by adunoFrom, each tagged with the kind of match that decides what
        /// concardisTo appends to it.
        /// </summary>
        private Dictionary<SwiftBookingFilter, FilterType> swiftFilters;
        /// <summary>
        /// Templates collected by adunoFrom, each tagged with the acquirer they came from, which
        /// concardisTo checks.
        /// </summary>
        private Dictionary<PatternTemplate, AcquirerFrom> templates;
        public AcquirerChangeForm() {
            InitializeComponent();
            this.labelHeader.Text = this.Text;
            // Right-aligns the header label with a 6 px margin and raises it 3 px. For example, a
            // 400 px wide form and a 120 px label give x = 274.
            this.labelHeader.Location = new System.Drawing.Point(this.Width - this.labelHeader.Width - 6, this.labelHeader.Location.Y - 3);
            foreach(AcquirerTo toAcq in Enum.GetValues(typeof(AcquirerTo))) {
                this.toComboBox.Items.Add(toAcq);
            }

            foreach(AcquirerFrom fromAcq in Enum.GetValues(typeof(AcquirerFrom))) {
                this.fromComboBox.Items.Add(fromAcq);
            }

            // Selecting index 0 in both boxes means SelectedItem is never null when the start
            // button casts it back to the enum type.
            this.fromComboBox.SelectedIndex = 0;
            this.toComboBox.SelectedIndex = 0;
        }

        private void adunoFrom() {
            //Retrieve all Filters of the Fibu-Sync Configuration whose value is Aduno or one of the card brands
            foreach(SwiftBookingRule rule in FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules) {
                foreach(SwiftBookingFilter filter in rule.SwiftBookingFilters) {
                    // Matching ignores case because each value is upper-cased first. The stored
                    // value keeps its own case, so "Visa" later becomes "Visa|VP 14".
                    if(filter.Value.ToUpper() == "ADUNO") {
                        this.swiftFilters.Add(filter, FilterType.AcquirerName);
                    } else if(filter.Value.ToUpper() == "MAESTRO") {
                        swiftFilters.Add(filter, FilterType.Maestro);
                    } else if(filter.Value.ToUpper() == "MASTERCARD") {
                        swiftFilters.Add(filter, FilterType.MasterCard);
                    } else if(filter.Value.ToUpper() == "VISA") {
                        swiftFilters.Add(filter, FilterType.Visa);
                    }
                }
            }

            //Retrieve all PatternTemplate of the Fibu-Sync Configuration named Aduno
            foreach(PatternTemplate temp in FibuSyncConfiguration.Instance.TemplatePool.PatternTemplates) {
                // Template names are also compared without regard to case. Any template whose name
                // is "Aduno" in any casing is collected.
                if(temp.Name.ToUpper() == "ADUNO") {
                    this.templates.Add(temp, AcquirerFrom.Aduno);
                }
            }
        }

        private void concardisTo() {
            //Change all SwiftBookingFilters to Concardis
            foreach(KeyValuePair <SwiftBookingFilter, FilterType> filterPair in this.swiftFilters) {
                SwiftBookingFilter filter = filterPair.Key;
                // Every collected filter gets the same operator, whatever its type, before its
                // value is extended.
                filter.Operator = "7C1E5E77-AE48-4ecc-B08D-556C0FBA2855";
                switch(filterPair.Value) {
                    case FilterType.AcquirerName:
                        // The new name is appended with a "|" separator after the existing value.
                        // For example, "Aduno" becomes "Aduno|CONCARDIS".
                        filter.Value = filter.Value + "|CONCARDIS";
                        break;

                    case FilterType.Maestro:
                        filter.Value = filter.Value + "|VP 35";
                        break;

                    case FilterType.MasterCard:
                        filter.Value = filter.Value + "|VP 15";
                        break;

                    case FilterType.Visa:
                        filter.Value = filter.Value + "|VP 14";
                        break;
                }
            }

            //Change all PatternTemplates to Concardis
            foreach(KeyValuePair<PatternTemplate, AcquirerFrom> templatePair in this.templates) {
                PatternTemplate template = templatePair.Key;

                if(templatePair.Value == AcquirerFrom.Aduno) {
                    // For example, a template named "Aduno" becomes "Aduno & Concardis". Its data
                    // field aliased exactly "Brutto" becomes "Brutto Aduno"; this alias comparison
                    // is case-sensitive.
                    template.Name = template.Name + " & Concardis";
                    foreach(PatternDataField field in template.DataFieldPool.DataFields) {
                        if(field.Alias == "Brutto") {
                            field.Alias = field.Alias + " Aduno";
                        }
                    }
                    MessageBox.Show(string.Format("Please insert \"Brutto Concardis\" data field into template {0}.", template.Name));
                } else {
                    throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Both steps run even when the first one is not implemented. In that case the dictionaries
        /// stay empty, so the "to" step changes nothing. Because the "from" step only collects
        /// objects, a false result leaves the configuration untouched and unsaved.
        /// </summary>
        private bool doAcquirerChange(AcquirerFrom from, AcquirerTo to) {
            bool success = true;
            //FROM
            if(from == AcquirerFrom.Aduno) {
                this.adunoFrom();
            } else {
                MessageBox.Show(string.Format("From {0} not Implemented.", from));
                success = false;
            }

            //TO
            if(to == AcquirerTo.Concardis) {
                this.concardisTo();
            } else {
                MessageBox.Show(string.Format("To {0} not Implemented.", to));
                success = false;
            }

            return success;
        }

        private void startButton_Click(object sender, EventArgs e) {
            // New dictionaries on each click keep a repeated click from adding the same filters
            // again. Dictionary.Add would throw on a key that is already present.
            this.swiftFilters = new Dictionary<SwiftBookingFilter, FilterType>();
            this.templates = new Dictionary<PatternTemplate, AcquirerFrom>();

            AcquirerFrom from = (AcquirerFrom)this.fromComboBox.SelectedItem;
            AcquirerTo to = (AcquirerTo)this.toComboBox.SelectedItem;
            // Saving happens only on success, because all edits were made directly on the objects
            // held by FibuSyncConfiguration.Instance.
            if(this.doAcquirerChange(from, to)) {

                //Save success
                FibuSyncConfiguration.Instance.serialize();
                MessageBox.Show("Success!");
                this.Close();
            }
        }
    }
}

/*
 * Builds one XML report of booking-rule configuration by reading EFT, ESR and Swift rule objects
 * through reflection and copying selected properties into elements. Each public create method
 * takes a rule list and runs each rule's public properties through that method's own allow-list.
 * It then emits one Rule element per rule, titled with the rule kind. Nested detail rules, Swift
 * filters and some referenced objects (accounts, voucher numbers, products, branches) are
 * flattened into child elements, and every other value is written through ToString. All three
 * methods write into the same XmlDocument and the same Rules element held in fields, so rules from
 * successive calls on one instance share that root, and the result is read through Document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using System.Xml;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.OperatorFolder;

namespace FIBUGUI.Classes
{
    /// <summary>
    /// Nothing in the class clears or replaces the document, so an instance keeps collecting Rule
    /// elements for its whole lifetime; a fresh instance is needed for a fresh report.
    /// </summary>
    class ConfigReportGenerator
    {
        /// <summary>
        /// Owner of every node built here; XmlDocument only accepts children created by the same
        /// document, which is why every element and attribute is made through doc.CreateElement or
        /// doc.CreateAttribute.
        /// </summary>
        private XmlDocument doc;
        /// <summary>
        /// Created by doc but left detached in the constructor; it only becomes the document
        /// element once a create method has a rule to put under it.
        /// </summary>
        private XmlNode newRoot;

        public ConfigReportGenerator()
        {
            doc = new XmlDocument();
            newRoot = doc.CreateElement("Rules");
        }

        /// <summary>
        /// The report built so far; without any rule it has no document element.
        /// </summary>
        public XmlDocument Document
        {
            get { return doc; }
        }

        /// <summary>
        /// Builds up the xml overview of all configured EFT Booking rules
        /// </summary>
        /// <param name="bookingRules"></param>
        public void createEFTRuleXml(List<EFTBookingRule> bookingRules)
        {
            // Only properties whose names match an entry exactly, with case, are reported. The
            // same list also filters the properties of each detail rule, so a detail field shows
            // up only if its name is listed here too.
            List<string> allowedEFTbookingRuleProperties = new List<string>();
            allowedEFTbookingRuleProperties.Add("GroupProducts");
            allowedEFTbookingRuleProperties.Add("GroupBranches");
            allowedEFTbookingRuleProperties.Add("Description");
            allowedEFTbookingRuleProperties.Add("InverseAmount");
            allowedEFTbookingRuleProperties.Add("VoucherNumber");
            allowedEFTbookingRuleProperties.Add("Element1");
            allowedEFTbookingRuleProperties.Add("Element2");
            allowedEFTbookingRuleProperties.Add("Element3");
            allowedEFTbookingRuleProperties.Add("Element4");
            allowedEFTbookingRuleProperties.Add("Element5");
            allowedEFTbookingRuleProperties.Add("DCFlag");
            allowedEFTbookingRuleProperties.Add("DetailRules");
            allowedEFTbookingRuleProperties.Add("CPBranch");
            allowedEFTbookingRuleProperties.Add("Product");
            allowedEFTbookingRuleProperties.Add("BookingText");
            allowedEFTbookingRuleProperties.Add("Ignore");
            
            XmlElement node;
            // Each rule becomes one Rule element, in list order. Inside a rule, the child elements
            // follow the order in which reflection returns the properties, not the order of the
            // allow-list.
            foreach (EFTBookingRule account in bookingRules)
            {
                node = doc.CreateElement("Rule");
                // The Title attribute is the only marker in the output that tells EFT, ESR and
                // Swift rules apart, since all of them share the Rules root.
                XmlAttribute att = doc.CreateAttribute("Title");
                att.Value = "EFT";
                node.Attributes.Append(att);
                // GetProperties on the runtime type returns its public properties, including
                // inherited ones, so a subclass of EFTBookingRule is reported by the same names.
                foreach (System.Reflection.PropertyInfo field in account.GetType().GetProperties())
                {
                    if (allowedEFTbookingRuleProperties.IndexOf(field.Name) > -1)
                    {
                        object fieldValue = field.GetValue(account, null);
                        // DetailRules is handled before any null check. Its value must be an
                        // ArrayList, and a rule with no detail rules still gets an empty
                        // DetailRules element.
                        if (field.Name == "DetailRules")
                        {
                            XmlElement detailsruleObj = doc.CreateElement("DetailRules");
                            // Every item in the ArrayList must be an EFTDetailRule, because
                            // foreach casts each element to that type.
                            foreach (EFTDetailRule detailRule in (ArrayList)fieldValue)
                            {
                                XmlElement detailsactNode = doc.CreateElement("DetailRule");
                                foreach (System.Reflection.PropertyInfo dField in detailRule.GetType().GetProperties())
                                {
                                    // Detail rules reuse the top-level allow-list, so a detail
                                    // property is reported only if its name is listed there.
                                    if (allowedEFTbookingRuleProperties.IndexOf(dField.Name) > -1)
                                    {
                                        object dFieldValue = dField.GetValue(detailRule, null);
                                        // A null detail property produces no element at all, so in
                                        // the report a missing element means null and an empty one
                                        // means an empty value.
                                        if (dFieldValue != null)
                                        {
                                            if (dField.Name == "")
                                            {
                                                XmlElement detailobj = doc.CreateElement(dField.Name);
                                                foreach (System.Reflection.PropertyInfo ddField in dFieldValue.GetType().GetProperties())
                                                {
                                                    object ddFieldValue = ddField.GetValue(dFieldValue, null);
                                                    XmlElement detailNode = doc.CreateElement(ddField.Name);
                                                    detailNode.InnerText = ddFieldValue.ToString();
                                                    detailobj.AppendChild(detailNode);
                                                }
                                                detailsactNode.AppendChild(detailobj);
                                            }
                                            else if (dField.Name == "Element1")
                                            {
                                                // An account is expanded into AccountNo, Name and
                                                // Currency children rather than written as one
                                                // string; Name is filled from the account's
                                                // Description, and Currency goes through ToString.
                                                Account acc = (Account)dFieldValue;
                                                XmlElement detailobj = doc.CreateElement("Element1");
                                                XmlElement detailNode = doc.CreateElement("AccountNo");
                                                XmlElement detailName = doc.CreateElement("Name");
                                                XmlElement detailCur = doc.CreateElement("Currency");
                                                XmlElement detailTax = doc.CreateElement("TaxRequired");
                                                detailNode.InnerText = acc.AccountNo;
                                                detailName.InnerText = acc.Description;
                                                detailCur.InnerText = acc.Currency.ToString();
                                                detailobj.AppendChild(detailNode);
                                                detailobj.AppendChild(detailName);
                                                detailobj.AppendChild(detailCur);
                                                detailobj.AppendChild(detailTax);
                                                detailsactNode.AppendChild(detailobj);
                                            }
                                            else if (dField.Name == "Product")
                                            {
                                                // A product is reported as Brand plus Acquirer, the
                                                // latter taken from AcquirerName.
                                                FIBUExport.Configuration.ProductFolder.Product product = (FIBUExport.Configuration.ProductFolder.Product)dFieldValue;
                                                XmlElement proobj = doc.CreateElement("Product");
                                                XmlElement proNode = doc.CreateElement("Brand");
                                                XmlElement proName = doc.CreateElement("Acquirer");
                                                proNode.InnerText = product.Brand;
                                                proName.InnerText = product.AcquirerName;
                                                proobj.AppendChild(proNode);
                                                proobj.AppendChild(proName);
                                                detailsactNode.AppendChild(proobj);
                                            }
                                            else if (dField.Name == "CPBranch")
                                            {
                                                // The branch is written under the element name
                                                // Location, not CPBranch, with the branch's
                                                // CommonName as its text.
                                                FIBUExport.Configuration.OrganizationFolder.CPBranch branch = (FIBUExport.Configuration.OrganizationFolder.CPBranch)dFieldValue;
                                                XmlElement branchNode = doc.CreateElement("Location");
                                                branchNode.InnerText = branch.CommonName;
                                                detailsactNode.AppendChild(branchNode);
                                            }
                                            else
                                            {
                                                // Any other listed detail property is written as an
                                                // element named after the property, with its
                                                // ToString as text. At detail level this includes
                                                // VoucherNumber, which is not expanded here as it is
                                                // for the rule itself.
                                                XmlElement detailNode = doc.CreateElement(dField.Name);
                                                detailNode.InnerText = dFieldValue.ToString();
                                                detailsactNode.AppendChild(detailNode);
                                            }
                                        }
                                    }
                                }
                                detailsruleObj.AppendChild(detailsactNode);
                            }
                            node.AppendChild(detailsruleObj);
                        }
                        else if (fieldValue != null)
                        {
                            // Top-level properties reach this point only when non-null. A voucher
                            // number is expanded into its Name and its StartValue through
                            // ToString.
                            if (field.Name == "VoucherNumber")
                            {
                                FIBUExport.Configuration.VoucherNumberFolder.VoucherNumber vn = (FIBUExport.Configuration.VoucherNumberFolder.VoucherNumber)fieldValue;
                                XmlElement showobj = doc.CreateElement("VoucherNumber");
                                XmlElement shownode = doc.CreateElement("Name");
                                XmlElement showname = doc.CreateElement("StartValue");
                                shownode.InnerText = vn.Name;
                                showname.InnerText = vn.StartValue.ToString();
                                showobj.AppendChild(shownode);
                                showobj.AppendChild(showname);
                                node.AppendChild(showobj);
                            }
                            else if (field.Name == "Element1")
                            {
                                // Same Name, AccountNo and Currency shape as the detail-level
                                // Element1, so both levels read alike in the report.
                                Account acc = (Account)fieldValue;
                                XmlElement showobj = doc.CreateElement("Element1");
                                XmlElement shownode = doc.CreateElement("AccountNo");
                                XmlElement showname = doc.CreateElement("Name");
                                XmlElement showCur = doc.CreateElement("Currency");
                                XmlElement showTax = doc.CreateElement("TaxRequired");
                                shownode.InnerText = acc.AccountNo;
                                showname.InnerText = acc.Description;
                                showCur.InnerText = acc.Currency.ToString();
                                showobj.AppendChild(shownode);
                                showobj.AppendChild(showname);
                                showobj.AppendChild(showCur);
                                showobj.AppendChild(showTax);
                                node.AppendChild(showobj);
                            }
                            else
                            {
                                // Fallback for every other listed property, such as Description or
                                // Element2 to Element5: the element takes the property's name and
                                // the text is ToString, so a bool property reads True or False.
                                XmlElement showNode = doc.CreateElement(field.Name);
                                showNode.InnerText = fieldValue.ToString();
                                node.AppendChild(showNode);
                            }
                        }
                    }
                }
                // The finished Rule is added under the shared root after all of its properties, so
                // its children are complete before it joins the report.
                newRoot.AppendChild(node);
                // The root is attached to the document from within the loop, once at least one
                // rule exists.
                doc.AppendChild(newRoot);
            }
        }
        /// <summary>
        /// Builds up the xml overview of all configured ESR Booking rules
        /// </summary>
        /// <param name="bookingRules"></param>
        public void createESRRuleXml(List<ESRBookingRule> bookingRules)
        {
            // Unlike the EFT list, this one has no GroupProducts, GroupBranches or Product, so
            // those properties are not reported for ESR rules or their detail rules.
            List<string> allowedESRbookingRuleProperties = new List<string>();
            allowedESRbookingRuleProperties.Add("Description");
            allowedESRbookingRuleProperties.Add("InverseAmount");
            allowedESRbookingRuleProperties.Add("VoucherNumber");
            allowedESRbookingRuleProperties.Add("Element1");
            allowedESRbookingRuleProperties.Add("Element2");
            allowedESRbookingRuleProperties.Add("Element3");
            allowedESRbookingRuleProperties.Add("Element4");
            allowedESRbookingRuleProperties.Add("Element5");
            allowedESRbookingRuleProperties.Add("DCFlag");
            allowedESRbookingRuleProperties.Add("DetailRules");
            allowedESRbookingRuleProperties.Add("CPBranch");
            allowedESRbookingRuleProperties.Add("BookingText");
            allowedESRbookingRuleProperties.Add("Ignore");
            
            XmlElement node;
            // Walks ESR rules with the same property handling as createEFTRuleXml; only the
            // allow-list, the Title value and the detail rule type differ.
            foreach (ESRBookingRule account in bookingRules)
            {
                node = doc.CreateElement("Rule");
                XmlAttribute att = doc.CreateAttribute("Title");
                att.Value = "ESR";
                // The Title value ESR marks these rules within the shared Rules root.
                node.Attributes.Append(att);
                foreach (System.Reflection.PropertyInfo field in account.GetType().GetProperties())
                {
                    if (allowedESRbookingRuleProperties.IndexOf(field.Name) > -1)
                    {
                        object fieldValue = field.GetValue(account, null);
                        // As for EFT, DetailRules is not null-checked: the property must hold an
                        // ArrayList, and each item must be an ESRDetailRule because of the foreach
                        // cast.
                        if (field.Name == "DetailRules")
                        {
                            XmlElement detailsruleObj = doc.CreateElement("DetailRules");
                            foreach (ESRDetailRule detailRule in (ArrayList)fieldValue)
                            {
                                XmlElement detailsactNode = doc.CreateElement("DetailRule");
                                foreach (System.Reflection.PropertyInfo dField in detailRule.GetType().GetProperties())
                                {
                                    // Detail rule properties are again filtered through the ESR
                                    // rule list, not through a separate one.
                                    if (allowedESRbookingRuleProperties.IndexOf(dField.Name) > -1)
                                    {
                                        object dFieldValue = dField.GetValue(detailRule, null);
                                        if (dFieldValue != null)
                                        {
                                            if (dField.Name == "")
                                            {
                                                XmlElement detailobj = doc.CreateElement(dField.Name);
                                                foreach (System.Reflection.PropertyInfo ddField in dFieldValue.GetType().GetProperties())
                                                {
                                                    object ddFieldValue = ddField.GetValue(dFieldValue, null);
                                                    XmlElement detailNode = doc.CreateElement(ddField.Name);
                                                    detailNode.InnerText = ddFieldValue.ToString();
                                                    detailobj.AppendChild(detailNode);
                                                }
                                                detailsactNode.AppendChild(detailobj);
                                            }
                                            else if (dField.Name == "Element1")
                                            {
                                                // Same account expansion as for EFT detail rules:
                                                // AccountNo, Name from Description, and Currency.
                                                Account acc = (Account)dFieldValue;
                                                XmlElement detailobj = doc.CreateElement("Element1");
                                                XmlElement detailNode = doc.CreateElement("AccountNo");
                                                XmlElement detailName = doc.CreateElement("Name");
                                                XmlElement detailCur = doc.CreateElement("Currency");
                                                XmlElement detailTax = doc.CreateElement("TaxRequired");
                                                detailNode.InnerText = acc.AccountNo;
                                                detailName.InnerText = acc.Description;
                                                detailCur.InnerText = acc.Currency.ToString();
                                                detailobj.AppendChild(detailNode);
                                                detailobj.AppendChild(detailName);
                                                detailobj.AppendChild(detailCur);
                                                detailobj.AppendChild(detailTax);
                                                detailsactNode.AppendChild(detailobj);
                                            }
                                            else if (dField.Name == "Product")
                                            {
                                                FIBUExport.Configuration.ProductFolder.Product product = (FIBUExport.Configuration.ProductFolder.Product)dFieldValue;
                                                XmlElement proobj = doc.CreateElement("Product");
                                                XmlElement proNode = doc.CreateElement("Brand");
                                                XmlElement proName = doc.CreateElement("Acquirer");
                                                proNode.InnerText = product.Brand;
                                                proName.InnerText = product.AcquirerName;
                                                proobj.AppendChild(proNode);
                                                proobj.AppendChild(proName);
                                                detailsactNode.AppendChild(proobj);
                                            }
                                            else if (dField.Name == "CPBranch")
                                            {
                                                // The ESR detail branch is likewise reported as
                                                // Location with its CommonName.
                                                FIBUExport.Configuration.OrganizationFolder.CPBranch branch = (FIBUExport.Configuration.OrganizationFolder.CPBranch)dFieldValue;
                                                XmlElement branchNode = doc.CreateElement("Location");
                                                branchNode.InnerText = branch.CommonName;
                                                detailsactNode.AppendChild(branchNode);
                                            }
                                            else
                                            {
                                                // Other listed detail properties, including any
                                                // VoucherNumber, are written as plain ToString text.
                                                XmlElement detailNode = doc.CreateElement(dField.Name);
                                                detailNode.InnerText = dFieldValue.ToString();
                                                detailsactNode.AppendChild(detailNode);
                                            }
                                        }
                                    }
                                }
                                detailsruleObj.AppendChild(detailsactNode);
                            }
                            node.AppendChild(detailsruleObj);
                        }
                        else if (fieldValue != null)
                        {
                            // The rule-level voucher number gets the same Name and StartValue
                            // expansion as in the EFT report.
                            if (field.Name == "VoucherNumber")
                            {
                                FIBUExport.Configuration.VoucherNumberFolder.VoucherNumber vn = (FIBUExport.Configuration.VoucherNumberFolder.VoucherNumber)fieldValue;
                                XmlElement showobj = doc.CreateElement("VoucherNumber");
                                XmlElement shownode = doc.CreateElement("Name");
                                XmlElement showname = doc.CreateElement("StartValue");
                                shownode.InnerText = vn.Name;
                                showname.InnerText = vn.StartValue.ToString();
                                showobj.AppendChild(shownode);
                                showobj.AppendChild(showname);
                                node.AppendChild(showobj);
                            }
                            else if (field.Name == "Element1")
                            {
                                Account acc = (Account)fieldValue;
                                XmlElement showobj = doc.CreateElement("Element1");
                                XmlElement shownode = doc.CreateElement("AccountNo");
                                XmlElement showname = doc.CreateElement("Name");
                                XmlElement showCur = doc.CreateElement("Currency");
                                XmlElement showTax = doc.CreateElement("TaxRequired");
                                shownode.InnerText = acc.AccountNo;
                                showname.InnerText = acc.Description;
                                showCur.InnerText = acc.Currency.ToString();
                                showobj.AppendChild(shownode);
                                showobj.AppendChild(showname);
                                showobj.AppendChild(showCur);
                                showobj.AppendChild(showTax);
                                node.AppendChild(showobj);
                            }
                            else
                            {
                                // Remaining non-null rule properties are written as text, for
                                // example DCFlag or BookingText.
                                XmlElement showNode = doc.CreateElement(field.Name);
                                showNode.InnerText = fieldValue.ToString();
                                node.AppendChild(showNode);
                            }
                        }
                    }
                }
                // The rule is added under the root shared with any earlier calls, after any rules
                // those calls added.
                newRoot.AppendChild(node);
                doc.AppendChild(newRoot);
            }
        }

        /// <summary>
        /// Builds up the xml overview of all configured SWIFT Booking rules
        /// </summary>
        /// <param name="bookingRules"></param>
        public void createSwiftRuleXml(List<SwiftBookingRule> bookingRules)
        {
            // PropertyName, Value, Operator and Priority are listed so that the properties of each
            // SwiftBookingFilter pass the filter; they would equally be reported if a rule or
            // detail rule had properties with those names. CPBranch and Product are not listed, so
            // they are not reported for Swift.
            List<string> allowedSwiftbookingRuleProperties = new List<string>();
            allowedSwiftbookingRuleProperties.Add("Description");
            allowedSwiftbookingRuleProperties.Add("SwiftBookingFilters");
            allowedSwiftbookingRuleProperties.Add("PropertyName");
            allowedSwiftbookingRuleProperties.Add("Value");
            allowedSwiftbookingRuleProperties.Add("Operator");
            allowedSwiftbookingRuleProperties.Add("Priority");
            allowedSwiftbookingRuleProperties.Add("InverseAmount");
            allowedSwiftbookingRuleProperties.Add("VoucherNumber");
            allowedSwiftbookingRuleProperties.Add("Element1");
            allowedSwiftbookingRuleProperties.Add("Element2");
            allowedSwiftbookingRuleProperties.Add("Element3");
            allowedSwiftbookingRuleProperties.Add("Element4");
            allowedSwiftbookingRuleProperties.Add("Element5");
            allowedSwiftbookingRuleProperties.Add("DCFlag");
            allowedSwiftbookingRuleProperties.Add("DetailRules");
            allowedSwiftbookingRuleProperties.Add("BookingText");
            allowedSwiftbookingRuleProperties.Add("Ignore");
            
            XmlElement node;
            // Same overall walk as the EFT and ESR methods, with an extra branch for the rule's
            // booking filters.
            foreach (SwiftBookingRule account in bookingRules)
            {
                node = doc.CreateElement("Rule");
                XmlAttribute att = doc.CreateAttribute("Title");
                att.Value = "Swift";
                // The Title value Swift marks these rules within the shared Rules root.
                node.Attributes.Append(att);
                foreach (System.Reflection.PropertyInfo field in account.GetType().GetProperties())
                {
                    if (allowedSwiftbookingRuleProperties.IndexOf(field.Name) > -1)
                    {
                        object fieldValue = field.GetValue(account, null);
                        if (field.Name == "DetailRules")
                        {
                            XmlElement detailsruleObj = doc.CreateElement("DetailRules");
                            // As in the other methods, DetailRules must be a non-null ArrayList,
                            // and here its items must be SwiftDetailRule.
                            foreach (SwiftDetailRule detailRule in (ArrayList)fieldValue)
                            {
                                XmlElement detailsactNode = doc.CreateElement("DetailRule");
                                foreach (System.Reflection.PropertyInfo dField in detailRule.GetType().GetProperties())
                                {
                                    // Detail rule properties go through the same Swift allow-list
                                    // as the rule itself.
                                    if (allowedSwiftbookingRuleProperties.IndexOf(dField.Name) > -1)
                                    {
                                        object dFieldValue = dField.GetValue(detailRule, null);
                                        if (dFieldValue != null)
                                        {
                                            if (dField.Name == "")
                                            {
                                                XmlElement detailobj = doc.CreateElement(dField.Name);
                                                foreach (System.Reflection.PropertyInfo ddField in dFieldValue.GetType().GetProperties())
                                                {
                                                    object ddFieldValue = ddField.GetValue(dFieldValue, null);
                                                    XmlElement detailNode = doc.CreateElement(ddField.Name);
                                                    detailNode.InnerText = ddFieldValue.ToString();
                                                    detailobj.AppendChild(detailNode);
                                                }
                                                detailsactNode.AppendChild(detailobj);
                                            }
                                            else if (dField.Name == "Element1")
                                            {
                                                // Accounts in Swift detail rules are expanded into
                                                // the same AccountNo, Name and Currency shape as in
                                                // the other reports.
                                                Account acc = (Account)dFieldValue;
                                                XmlElement detailobj = doc.CreateElement("Element1");
                                                XmlElement detailNode = doc.CreateElement("AccountNo");
                                                XmlElement detailName = doc.CreateElement("Name");
                                                XmlElement detailCur = doc.CreateElement("Currency");
                                                XmlElement detailTax = doc.CreateElement("TaxRequired");
                                                detailNode.InnerText = acc.AccountNo;
                                                detailName.InnerText = acc.Description;
                                                detailCur.InnerText = acc.Currency.ToString();
                                                detailobj.AppendChild(detailNode);
                                                detailobj.AppendChild(detailName);
                                                detailobj.AppendChild(detailCur);
                                                detailobj.AppendChild(detailTax);
                                                detailsactNode.AppendChild(detailobj);
                                            }
                                            else if (dField.Name == "Product")
                                            {
                                                FIBUExport.Configuration.ProductFolder.Product product = (FIBUExport.Configuration.ProductFolder.Product)dFieldValue;
                                                XmlElement proobj = doc.CreateElement("Product");
                                                XmlElement proNode = doc.CreateElement("Brand");
                                                XmlElement proName = doc.CreateElement("Acquirer");
                                                proNode.InnerText = product.Brand;
                                                proName.InnerText = product.AcquirerName;
                                                proobj.AppendChild(proNode);
                                                proobj.AppendChild(proName);
                                                detailsactNode.AppendChild(proobj);
                                            }
                                            else if (dField.Name == "CPBranch")
                                            {
                                                FIBUExport.Configuration.OrganizationFolder.CPBranch branch = (FIBUExport.Configuration.OrganizationFolder.CPBranch)dFieldValue;
                                                XmlElement branchNode = doc.CreateElement("Location");
                                                branchNode.InnerText = branch.CommonName;
                                                detailsactNode.AppendChild(branchNode);
                                            }
                                            else
                                            {
                                                // Any other listed detail property is written
                                                // through ToString under its own name.
                                                XmlElement detailNode = doc.CreateElement(dField.Name);
                                                detailNode.InnerText = dFieldValue.ToString();
                                                detailsactNode.AppendChild(detailNode);
                                            }
                                        }
                                    }
                                }
                                detailsruleObj.AppendChild(detailsactNode);
                            }
                            node.AppendChild(detailsruleObj);
                        }
                        else if (field.Name == "SwiftBookingFilters")
                        {
                            XmlElement bookingFiltersObj = doc.CreateElement("SwiftBookingFilters");
                            if (fieldValue is System.Collections.IEnumerable)
                            {
                                // Any enumerable is accepted, but each item must be a
                                // SwiftBookingFilter because of the foreach cast.
                                foreach (SwiftBookingFilter swiftFilter in fieldValue as System.Collections.IEnumerable)
                                {
                                    XmlElement filterObj = doc.CreateElement("SwiftBookingFilter");
                                    foreach (System.Reflection.PropertyInfo dField in swiftFilter.GetType().GetProperties())
                                    {
                                        // Filter properties are checked against the same Swift
                                        // list, so one filter yields up to PropertyName, Value,
                                        // Operator and Priority elements, and any that are null
                                        // are left out.
                                        if (allowedSwiftbookingRuleProperties.IndexOf(dField.Name) > -1)
                                        {
                                            object dFieldValue = dField.GetValue(swiftFilter, null);
                                            if (dFieldValue != null)
                                            {
                                                if (dField.Name == "Operator")
                                                {
                                                    XmlElement opNode = doc.CreateElement("Operator");
                                                    // The stored operator is not written as is: its
                                                    // ToString is passed to
                                                    // OperatorHelper.Instance.getOperatorInstance, and
                                                    // that instance's DisplayName becomes the text.
                                                    opNode.InnerText = OperatorHelper.Instance.getOperatorInstance(dFieldValue.ToString()).DisplayName;
                                                    filterObj.AppendChild(opNode);
                                                }
                                                else
                                                {
                                                    // PropertyName, Value and Priority are written
                                                    // through ToString.
                                                    XmlElement detailNode = doc.CreateElement(dField.Name);
                                                    detailNode.InnerText = dFieldValue.ToString();
                                                    filterObj.AppendChild(detailNode);
                                                }
                                            }
                                        }
                                    }

                                    bookingFiltersObj.AppendChild(filterObj);
                                }
                            }

                            // Added even when no filter was found, so every Swift rule has a
                            // SwiftBookingFilters element.
                            node.AppendChild(bookingFiltersObj);
                        }
                        else if (fieldValue != null)
                        {
                            // The voucher number is expanded into Name and StartValue as in the
                            // other two reports.
                            if (field.Name == "VoucherNumber")
                            {
                                FIBUExport.Configuration.VoucherNumberFolder.VoucherNumber vn = (FIBUExport.Configuration.VoucherNumberFolder.VoucherNumber)fieldValue;
                                XmlElement showobj = doc.CreateElement("VoucherNumber");
                                XmlElement shownode = doc.CreateElement("Name");
                                XmlElement showname = doc.CreateElement("StartValue");
                                shownode.InnerText = vn.Name;
                                showname.InnerText = vn.StartValue.ToString();
                                showobj.AppendChild(shownode);
                                showobj.AppendChild(showname);
                                node.AppendChild(showobj);
                            }
                            else if (field.Name == "Element1")
                            {
                                // Rule-level account expansion, identical in shape to the EFT and
                                // ESR reports.
                                Account acc = (Account)fieldValue;
                                XmlElement showobj = doc.CreateElement("Element1");
                                XmlElement shownode = doc.CreateElement("AccountNo");
                                XmlElement showname = doc.CreateElement("Name");
                                XmlElement showCur = doc.CreateElement("Currency");
                                XmlElement showTax = doc.CreateElement("TaxRequired");
                                shownode.InnerText = acc.AccountNo;
                                showname.InnerText = acc.Description;
                                showCur.InnerText = acc.Currency.ToString();
                                showobj.AppendChild(shownode);
                                showobj.AppendChild(showname);
                                showobj.AppendChild(showCur);
                                showobj.AppendChild(showTax);
                                node.AppendChild(showobj);
                            }
                            else
                            {
                                // Any other non-null listed rule property is written through
                                // ToString.
                                XmlElement showNode = doc.CreateElement(field.Name);
                                showNode.InnerText = fieldValue.ToString();
                                node.AppendChild(showNode);
                            }
                        }
                    }
                }
                // Swift rules are appended after any rules from earlier calls on the same
                // instance.
                newRoot.AppendChild(node);
                doc.AppendChild(newRoot);
            }
        }

        /// <summary>
        /// Converts a Byte Array container UTF8 Characters to a normal string
        /// </summary>
        /// <param name="characters"></param>
        /// <returns></returns>
        private string UTF8ByteArrayToString(byte[] characters)
        {

            // A default UTF8Encoding replaces invalid byte sequences with U+FFFD instead of
            // throwing; a null array makes GetString throw ArgumentNullException.
            UTF8Encoding encoding = new UTF8Encoding();
            string constructedString = encoding.GetString(characters);

            return (constructedString);
        }
    }
}

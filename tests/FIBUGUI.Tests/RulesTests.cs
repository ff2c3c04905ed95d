/*
 * Exercises the booking-rule model without any form. It covers Swift rules and the child rules
 * linked to them by parent ids, and copying a rule under each CopyType. It also checks that rule
 * names are unique, that removing a branch clears it from EFT rules, and that compound EFT rules
 * work when built from several source accounts. Other tests send rules through XML and relink them
 * to the pools, and run the integrity check a configuration performs. TwoParentsWithChildren
 * builds the shared setup: rules A and B, a child "own" under A only, and a child "shared" under
 * both.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.ItemLabelFolder;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUExport.Configuration.VoucherNumberFolder;
using Xunit;

namespace FIBUGUI.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Writes the value to an in-memory string and reads it back with the same serializer. The
        /// result is a fresh object graph that shares no references with the input, which is why
        /// pool objects must be relinked afterwards.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            var writer = new StringWriter();
            serializer.Serialize(writer, value);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        /// <summary>
        /// Children refer to their parents only by id in ParentId. So "own" counts for A alone and
        /// "shared" for both: A has two children and B has one.
        /// </summary>
        private static SwiftBookingStructure TwoParentsWithChildren(out SwiftBookingRule a, out SwiftBookingRule b)
        {
            var structure = new SwiftBookingStructure();
            a = new SwiftBookingRule { Description = "A" };
            b = new SwiftBookingRule { Description = "B" };
            structure.AddBookingRule(a);
            structure.AddBookingRule(b);
            var own = new SwiftBookingRuleChild { Description = "own" };
            own.ParentId.Add(a.Id);
            var shared = new SwiftBookingRuleChild { Description = "shared" };
            shared.ParentId.Add(a.Id);
            shared.ParentId.Add(b.Id);
            structure.AddBookingChild(own);
            structure.AddBookingChild(shared);
            return structure;
        }

        [Fact]
        public void RemovingASwiftRuleDropsOnlyTheChildrenItWasTheLastParentOf()
        {
            var structure = TwoParentsWithChildren(out var a, out var b);
            // A starts with both children, "own" and "shared".
            Assert.Equal(2, a.GetChildrenCount());

            // Removing A drops "own", whose only parent it was. It also strips A's id from
            // "shared", which stays under B. Both the id list and the resolved Parents list must
            // then name only B.
            structure.RemoveBookingRule(a);

            var left = Assert.Single(structure.RuleChildren);
            Assert.Equal("shared", left.Description);
            Assert.Equal(new[] { b.Id }, left.ParentId);
            Assert.Same(b, Assert.Single(left.Parents));
        }

        [Fact]
        public void DetachingTheLastParentRemovesTheChild()
        {
            var structure = TwoParentsWithChildren(out var a, out var b);
            var shared = structure.RuleChildren.Single(c => c.Description == "shared");

            // Detaching from B returns true. Adding A again returns false, because "shared"
            // already hangs under A.
            Assert.True(structure.RemoveBookingChildFromParent(shared, b.Id));
            Assert.False(structure.AddBookingChildToParent(shared, a.Id));
            // Detaching A, now the last parent, removes the child from the structure altogether.
            Assert.True(structure.RemoveBookingChildFromParent(shared, a.Id));
            Assert.DoesNotContain(shared, structure.RuleChildren);
        }

        /// <summary>
        /// COMPLETE gives the copy its own copies of both children, so 2 + 2 = 4 children are in
        /// the structure. REFERENCE makes the copy one more parent of the same two children, so the
        /// count stays 2 and the copy also counts 2. PARENT copies the rule without children, so
        /// the copy counts 0.
        /// </summary>
        [Theory]
        [InlineData(CopyType.COMPLETE, 4, 2)]
        [InlineData(CopyType.REFERENCE, 2, 2)]
        [InlineData(CopyType.PARENT, 2, 0)]
        public void CopyOfASwiftRuleTakesItsChildrenAsTheCopyTypeSays(CopyType copyType, int children, int copyChildren)
        {
            var structure = TwoParentsWithChildren(out var a, out _);
            var copy = new SwiftBookingRule(a, copyType) { Description = "A_Copy" };
            // Building the copy leaves the structure's children untouched; the counts change only
            // once AddBookingRule takes the copy in.
            Assert.Equal(2, structure.RuleChildren.Count);

            structure.AddBookingRule(copy);

            Assert.NotEqual(a.Id, copy.Id);
            Assert.Equal(children, structure.RuleChildren.Count);
            Assert.Equal(copyChildren, copy.GetChildrenCount());
            // Whatever the copy type, the original keeps exactly its two children.
            Assert.Equal(2, a.GetChildrenCount());
        }

        [Fact]
        public void RuleNamesAreUniqueIgnoringCaseAndBlanks()
        {
            var eft = new EFTBookingStructure();
            eft.AddBookingRule(new EFTBookingRule { Description = "Rent" });
            // " rent " collides with "Rent": the check ignores case and surrounding blanks.
            Assert.False(eft.IsRuleNameUnique(" rent "));
            Assert.True(eft.IsRuleNameUnique("Rent2"));

            var swift = TwoParentsWithChildren(out var a, out _);
            // Passing A's own id leaves A out of the comparison, so renaming A to "a" is allowed.
            // With null, every existing rule counts.
            Assert.True(swift.IsBookingRuleNameUnique("a", a.Id));
            Assert.False(swift.IsBookingRuleNameUnique("a", null));
            // Child names are checked the same way: "OWN" matches the existing child "own".
            Assert.False(swift.IsBookingChildNameUnique("OWN", null));
        }

        [Fact]
        public void RemovingABranchDropsItsDetailRulesFromEveryEFTRule()
        {
            var north = new CPBranch { LocationId = "N1" };
            var south = new CPBranch { LocationId = "S1" };
            var rule = new EFTBookingRule { Description = "Sales" };
            rule.addBranch(north);
            rule.addBranch(south);
            rule.addDetailRule(new EFTDetailRule("T") { CPBranch = north });
            rule.addDetailRule(new EFTDetailRule("T") { CPBranch = south });
            var structure = new EFTBookingStructure();
            structure.AddBookingRule(rule);

            // A different CPBranch object with the same LocationId is enough, so the removal
            // matches branches by LocationId, not by reference.
            structure.RemoveBranchFromEveryBookingRule(new CPBranch { LocationId = "N1" });

            Assert.False(rule.containsBranch("N1"));
            // The detail rule tied to N1 goes along with the branch, while the one for S1 remains.
            Assert.False(rule.containsDetailRule(north, null));
            Assert.True(rule.containsDetailRule(south, null));
        }

        [Fact]
        public void CompoundEFTRuleAnswersPerBranchAndProduct()
        {
            var branch = new CPBranch { LocationId = "N1" };
            var product = new Product { ProductId = 7 };
            // Two source entries, 1000 and 1001, each get one detail rule for product 7. The one
            // under 1000 has no branch; the one under 1001 is tied to N1 and books to 31001.
            var rule = new EFTBookingRule { Posting = PostingType.aggregated_WITHOUT_branch };
            foreach (var accountNo in new[] { "1000", "1001" })
            {
                var source = new BookingRuleBasics { SourceAccount = new Account { AccountNo = accountNo } };
                source.addDetailRule(new EFTDetailRule("T") { CPBranch = accountNo == "1000" ? null : branch, Product = product, DestinationAccount = new Account { AccountNo = "3" + accountNo } });
                rule.MultiSingleRules.Add(source);
            }
            // After setRuleElements(0), the rule's own SourceAccount reads 1000, the first entry.
            rule.setRuleElements(0);

            Assert.Equal("1000", rule.SourceAccount.AccountNo);
            // For N1 and product 7 only the detail rule under 1001 fits. Passing true yields that
            // entry's source account, 1001; passing false yields the detail rule's destination,
            // 31001.
            Assert.Equal("1001", rule.getElementInfo(branch, product, true).Element1.AccountNo);
            Assert.Equal("31001", rule.getElementInfo(branch, product, false).Element1.AccountNo);
            Assert.False(rule.containsDetailRule(branch, null));
        }

        [Fact]
        public void RulesRoundTripThroughXmlAndRelinkToThePools()
        {
            var account = new Account { AccountNo = "1020", Description = "Bank" };
            var vat = new VATCode { Code = "V8" };
            var label = new ItemLabel { Name = "red" };
            var accounts = new AccountStructure();
            accounts.addAccount(account);
            var vats = new VATCodeStructure();
            vats.AddVATCode(vat);
            var labels = new ItemLabelPool();
            labels.Add(label);
            var structure = TwoParentsWithChildren(out var a, out _);
            a.SourceAccount = account;
            a.ItemLabel = label;
            a.SwiftBookingFilters.Add(new SwiftBookingFilter { PropertyName = "Text", Operator = "op", Value = "x" });
            // Element2 on a Swift detail rule is what reads back as CostCenter after the round
            // trip.
            a.addDetailRule(new SwiftDetailRule("Text %t") { DestinationAccount = account, VATCode = vat, Element2 = "CC" });

            var loaded = RoundTrip(structure);
            var rule = loaded.GetBookingRule(a.Id);
            Assert.Equal(2, rule.GetChildrenCount());
            Assert.Equal("x", rule.SwiftBookingFilters[0].Value);
            var detail = Assert.IsType<SwiftDetailRule>(rule.DetailRules[0]);
            Assert.Equal("Text %t", detail.BookingText);
            Assert.Equal("CC", detail.CostCenter);
            Assert.Equal(vat.Guid, detail.VATCodeGuid);
            // After deserializing, the rule holds its own Account object with the same data, not
            // the instance from the account structure.
            Assert.NotSame(account, rule.SourceAccount);

            // Relink swaps those copies for the matching objects of the given pools, after which
            // the account, VAT code and item label are the very pool instances.
            RuleReferences.Relink(accounts, vats, labels, new VoucherNumberPool(), new OrganizationStructure(), new ProductPool(),
                loaded.BookingRules, loaded.RuleChildren);

            Assert.Same(account, rule.SourceAccount);
            Assert.Same(vat, detail.VATCode);
            Assert.Same(label, rule.ItemLabel);
            // The overview is built from the relinked account, so its description "Bank" appears
            // in the HTML.
            Assert.Contains("Bank", rule.GetHTMLOverview());
        }

        [Fact]
        public void IntegrityReportsActiveBranchesAndRequiredProductsNoRuleBooks()
        {
            // Branch N1 exists, S1 is new and X1 does not exist; the rule books only N1 and no
            // product.
            var central = new CPCentral();
            central.CPBranches.Add(new CPBranch { LocationId = "N1", CPState = CPState.EXISTING });
            central.CPBranches.Add(new CPBranch { LocationId = "S1", CPState = CPState.NEW });
            central.CPBranches.Add(new CPBranch { LocationId = "X1", CPState = CPState.INEXISTING });
            var organization = new OrganizationStructure();
            organization.CPCentrals.Add(central);
            var settings = new IntegritySettings { TestBranches = true };
            settings.RequiredProducts.Add(new Product { ProductId = 7 });
            var rule = new EFTBookingRule();
            rule.addBranch(central.CPBranches[0]);
            var structure = new EFTBookingStructure();
            structure.AddBookingRule(rule);
            // the check on loading a client: only what its settings switch on, each finding an error named by its check
            var config = new FibuSyncConfiguration { OrganizationStructure = organization, EFTBookingStructure = structure };
            // Without IntegritySettings no check is switched on, so nothing is reported.
            Assert.Empty(config.checkIntegrity());
            config.Settings.IntegritySettings = settings;
            // With TestBranches on and product 7 required, there are two findings. S1 is an active
            // branch no rule books, and no rule books product 7. X1 is not reported, since the
            // list is empty once S1 is added.
            Assert.Equal(new[] { "TestBranches", "RequiredProducts" }, config.checkIntegrity().Select(m => m.Message));

            rule.addBranch(central.CPBranches[1]);
            // A different Product object with id 7 satisfies the requirement, so required products
            // are compared by id.
            rule.addProduct(new Product { ProductId = 7 });
            Assert.Empty(config.checkIntegrity());
            config.Settings.IntegritySettings.RequiresGrossAmountRule = true;
            var finding = Assert.Single(config.checkIntegrity());
            Assert.Equal("Error RequiresGrossAmountRule", finding.Classification + " " + finding.Message);
            // RequiresGrossAmountRule is met once a rule takes its amount from GROSS.
            rule.AmountSource = AmountSourceType.GROSS;
            Assert.Empty(config.checkIntegrity());
        }
    }
}

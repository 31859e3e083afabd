#pragma warning disable 1591

namespace SalesTaxProblem.AcceptanceTests.Orders.InProgress
{
    using TechTalk.SpecFlow;
    
    
    [MbUnit.Framework.DescriptionAttribute("Manage an order")]
    [MbUnit.Framework.TestFixtureAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TechTalk.SpecFlow", "1.5.0.0")]
    public class ManageAnOrderFeature
    {
        
        private static TechTalk.SpecFlow.ITestRunner testRunner;
        
        [MbUnit.Framework.FixtureSetUpAttribute()]
        public virtual void FeatureSetup()
        {
            testRunner = TechTalk.SpecFlow.TestRunnerManager.GetTestRunner();
            TechTalk.SpecFlow.FeatureInfo featureInfo = new TechTalk.SpecFlow.FeatureInfo(new System.Globalization.CultureInfo("en-US"), "Manage an order", "As a user\nI want to change the customer order\nI add a product\nThen an order" +
                    " item is added to the order", GenerationTargetLanguage.CSharp, null);
            testRunner.OnFeatureStart(featureInfo);
        }
        
        [MbUnit.Framework.FixtureTearDownAttribute()]
        public virtual void FeatureTearDown()
        {
            testRunner.OnFeatureEnd();
            testRunner = null;
        }
        
        public virtual void ScenarioSetup(TechTalk.SpecFlow.ScenarioInfo scenarioInfo)
        {
            testRunner.OnScenarioStart(scenarioInfo);
        }
        
        [MbUnit.Framework.TearDownAttribute()]
        public virtual void ScenarioTearDown()
        {
            testRunner.OnScenarioEnd();
        }
        
        [MbUnit.Framework.TestAttribute()]
        [MbUnit.Framework.CategoryAttribute("AddSingleProduct")]
        [MbUnit.Framework.DescriptionAttribute("Add single product to an order")]
        public virtual void AddSingleProductToAnOrder()
        {
            TechTalk.SpecFlow.ScenarioInfo scenarioInfo = new TechTalk.SpecFlow.ScenarioInfo("Add single product to an order", new string[] {
                        "AddSingleProduct"});
            this.ScenarioSetup(scenarioInfo);
            testRunner.Given("A Customer with Name Joe Smith", null, null);
            testRunner.Given("an order", null, null);
            testRunner.When("I add a product", null, null);
            testRunner.Then("an order item should be added", null, null);
            testRunner.CollectScenarioErrors();
        }
        
        [MbUnit.Framework.TestAttribute()]
        [MbUnit.Framework.DescriptionAttribute("Add Multiple Products to an Order")]
        [MbUnit.Framework.CategoryAttribute("AddMultipleProducts")]
        public virtual void AddMultipleProductsToAnOrder()
        {
            TechTalk.SpecFlow.ScenarioInfo scenarioInfo = new TechTalk.SpecFlow.ScenarioInfo("Add Multiple Products to an Order", new string[] {
                        "AddMultipleProducts"});
            this.ScenarioSetup(scenarioInfo);
            testRunner.Given("A Customer with Name Joe Smith", null, null);
            testRunner.Given("an order", null, null);
            TechTalk.SpecFlow.Table table = new TechTalk.SpecFlow.Table(new string[] {
                        "Id",
                        "Name",
                        "ProductType",
                        "Imported",
                        "Price"});
            table.AddRow(new string[] {
                        "1",
                        "A-Book",
                        "Book",
                        "True",
                        "33.45"});
            table.AddRow(new string[] {
                        "2",
                        "CD",
                        "Medical",
                        "false",
                        "15.00"});
            table.AddRow(new string[] {
                        "3",
                        "Chocolates",
                        "Food",
                        "true",
                        "5.00"});
            table.AddRow(new string[] {
                        "4",
                        "Gym Socks",
                        "Other",
                        "false",
                        "3.00"});
            testRunner.When("I add the following products", null, table);
            testRunner.Then("an order item should be added", null, null);
            testRunner.CollectScenarioErrors();
        }
    }
}
#pragma warning restore 1591

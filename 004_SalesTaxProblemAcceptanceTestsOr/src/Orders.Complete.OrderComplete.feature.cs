namespace SalesTaxProblem.AcceptanceTests.Orders.Complete {
    using TechTalk.SpecFlow;
    using MbUnit.Framework;
    
    
    [MbUnit.Framework.TestFixtureAttribute()]
    [MbUnit.Framework.DescriptionAttribute("Sales tax should be 10% for all goods except books food nd medical products")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TechTalk.SpecFlow", "1.5.0.0")]
    public class SalesTaxShouldBe10ForAllGoodsExceptBooksFoodNdMedicalProductsFeature {
        
        private static TechTalk.SpecFlow.ITestRunner testRunner;
        
        [MbUnit.Framework.FixtureSetUpAttribute()]
        public virtual void FeatureSetup() {
            testRunner = TechTalk.SpecFlow.TestRunnerManager.GetTestRunner();
            TechTalk.SpecFlow.FeatureInfo featureInfo = new TechTalk.SpecFlow.FeatureInfo(new System.Globalization.CultureInfo("en-US"), "Sales tax should be 10% for all goods except books food nd medical products", "When an order is completed\nAs a user\nI want to calculate the sales taxs", TechTalk.SpecFlow.GenerationTargetLanguage.CSharp, null);
            testRunner.OnFeatureStart(featureInfo);
        }
        
        [MbUnit.Framework.FixtureTearDownAttribute()]
        public virtual void FeatureTearDown() {
            testRunner.OnFeatureEnd();
            testRunner = null;
        }
        
        public virtual void ScenarioSetup(TechTalk.SpecFlow.ScenarioInfo scenarioInfo) {
            testRunner.OnScenarioStart(scenarioInfo);
        }
        
        [MbUnit.Framework.TearDownAttribute()]
        public virtual void ScenarioTearDown() {
            testRunner.OnScenarioEnd();
        }
        
        [MbUnit.Framework.TestAttribute()]
        [MbUnit.Framework.DescriptionAttribute("Calculate Sales Tax")]
        [MbUnit.Framework.CategoryAttribute("CalculateSalesTax1")]
        public virtual void CalculateSalesTax() {
            TechTalk.SpecFlow.ScenarioInfo scenarioInfo = new TechTalk.SpecFlow.ScenarioInfo("Calculate Sales Tax", new string[] {
                        "CalculateSalesTax1"});
            this.ScenarioSetup(scenarioInfo);
            testRunner.Given("A Customer with Name Joe Smith");
            testRunner.Given("an order thats in progress");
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
                        "false",
                        "12.49"});
            table.AddRow(new string[] {
                        "2",
                        "Music CD",
                        "Other",
                        "false",
                        "14.99"});
            table.AddRow(new string[] {
                        "3",
                        "Chocolates",
                        "Food",
                        "false",
                        "00.85"});
            testRunner.When("I add the following products to the inprogress order", null, table);
            testRunner.When("the order is completed");
            testRunner.Then("the sales tax should be 1.50");
            testRunner.And("the total should be 29.83");
            testRunner.CollectScenarioErrors();
        }
        
        [MbUnit.Framework.TestAttribute()]
        [MbUnit.Framework.DescriptionAttribute("Calculate Sales Tax for imported items")]
        [MbUnit.Framework.CategoryAttribute("CalculateSalesTax2")]
        public virtual void CalculateSalesTaxForImportedItems() {
            TechTalk.SpecFlow.ScenarioInfo scenarioInfo = new TechTalk.SpecFlow.ScenarioInfo("Calculate Sales Tax for imported items", new string[] {
                        "CalculateSalesTax2"});
            this.ScenarioSetup(scenarioInfo);
            testRunner.Given("A Customer with Name Joe Smith");
            testRunner.Given("an order thats in progress");
            TechTalk.SpecFlow.Table table = new TechTalk.SpecFlow.Table(new string[] {
                        "Id",
                        "Name",
                        "ProductType",
                        "Imported",
                        "Price"});
            table.AddRow(new string[] {
                        "1",
                        "Chocolates",
                        "Food",
                        "true",
                        "10.00"});
            table.AddRow(new string[] {
                        "2",
                        "Perfume CD",
                        "Other",
                        "true",
                        "47.50"});
            testRunner.When("I add the following imported products to the inprogress order", null, table);
            testRunner.When("the order is completed");
            testRunner.Then("the sales tax should be 7.65");
            testRunner.CollectScenarioErrors();
        }
        
        [MbUnit.Framework.TestAttribute()]
        [MbUnit.Framework.DescriptionAttribute("Calculate Sales Tax for both types of items")]
        [MbUnit.Framework.CategoryAttribute("CalculateSalesTax3")]
        public virtual void CalculateSalesTaxForBothTypesOfItems() {
            TechTalk.SpecFlow.ScenarioInfo scenarioInfo = new TechTalk.SpecFlow.ScenarioInfo("Calculate Sales Tax for both types of items", new string[] {
                        "CalculateSalesTax3"});
            this.ScenarioSetup(scenarioInfo);
            testRunner.Given("A Customer with Name Joe Smith");
            testRunner.Given("an order thats in progress");
            TechTalk.SpecFlow.Table table = new TechTalk.SpecFlow.Table(new string[] {
                        "Id",
                        "Name",
                        "ProductType",
                        "Imported",
                        "Price"});
            table.AddRow(new string[] {
                        "1",
                        "perfume",
                        "Other",
                        "true",
                        "27.99"});
            table.AddRow(new string[] {
                        "2",
                        "perfume",
                        "Other",
                        "false",
                        "18.99"});
            table.AddRow(new string[] {
                        "3",
                        "pills",
                        "Medical",
                        "false",
                        "9.75"});
            table.AddRow(new string[] {
                        "4",
                        "chocolate",
                        "Food",
                        "true",
                        "11.25"});
            testRunner.When("I add the following imported products to the inprogress order", null, table);
            testRunner.When("the order is completed");
            testRunner.Then("the sales tax should be 6.70");
            testRunner.CollectScenarioErrors();
        }
    }
}

#pragma warning disable 0169
#pragma warning disable 1591

namespace SalesTaxProblem.AcceptanceTests.Orders.Creation
{
    using TechTalk.SpecFlow;
    using MbUnit.Framework;
    
    
    [TestFixtureAttribute()]
    [DescriptionAttribute("Customer Order Creation")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TechTalk.SpecFlow", "1.5.0.0")]
    public class CustomerOrderCreationFeature
    {
        
        static TechTalk.SpecFlow.ITestRunner testRunner;
        
        [FixtureSetUpAttribute()]
        public virtual void FeatureSetup()
        {
            testRunner = TechTalk.SpecFlow.TestRunnerManager.GetTestRunner();
            TechTalk.SpecFlow.FeatureInfo featureInfo = new TechTalk.SpecFlow.FeatureInfo(new System.Globalization.CultureInfo("en-US"), "Customer Order Creation", "To create an order\nAs a user\nI enter the customers details\nAnd the Order is created", TechTalk.SpecFlow.GenerationTargetLanguage.CSharp, ((string[])(null)));
            testRunner.OnFeatureStart(featureInfo);
        }
        
        [FixtureTearDownAttribute()]
        public virtual void FeatureTearDown()
        {
            testRunner.OnFeatureEnd();
            testRunner = null;
        }
        
        public virtual void ScenarioSetup(TechTalk.SpecFlow.ScenarioInfo scenarioInfo)
        {
            testRunner.OnScenarioStart(scenarioInfo);
        }
        
        [TearDownAttribute()]
        public virtual void ScenarioTearDown()
        {
            testRunner.OnScenarioEnd();
        }
        
        [TestAttribute()]
        [DescriptionAttribute("Create an order")]
        [CategoryAttribute("CustomerOrderCreation")]
        public virtual void CreateAnOrder()
        {
            TechTalk.SpecFlow.ScenarioInfo scenarioInfo = new TechTalk.SpecFlow.ScenarioInfo("Create an order", new string[] {
                        "CustomerOrderCreation"});
            this.ScenarioSetup(scenarioInfo);
            testRunner.Given("a Customer");
            testRunner.When("the Customers name is Test Customer");
            testRunner.When("I create an order");
            testRunner.Then("a new order is created");
            testRunner.CollectScenarioErrors();
        }
    }
}
#pragma warning restore 0169
#pragma warning restore 1591

#pragma warning disable 1591

namespace AcceptanceTests
{
    using TechTalk.SpecFlow;
    
    
    [MbUnit.Framework.TestFixtureAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TechTalk.SpecFlow", "1.5.0.0")]
    [MbUnit.Framework.DescriptionAttribute("Customer Order Creation")]
    public class CustomerOrderCreationFeature
    {
        
        private static ITestRunner testRunner;
        
        [MbUnit.Framework.FixtureSetUpAttribute()]
        public virtual void FeatureSetup()
        {
            testRunner = TechTalk.SpecFlow.TestRunnerManager.GetTestRunner();
            FeatureInfo featureInfo = new FeatureInfo(new System.Globalization.CultureInfo("en-US"), "Customer Order Creation", "To create an order\nAs a user\nI enter the customers details\nAnd the Order is created", GenerationTargetLanguage.CSharp, null);
            testRunner.OnFeatureStart(featureInfo);
        }
        
        [MbUnit.Framework.FixtureTearDownAttribute()]
        public virtual void FeatureTearDown()
        {
            testRunner.OnFeatureEnd();
            testRunner = null;
        }
        
        public virtual void ScenarioSetup(ScenarioInfo scenarioInfo)
        {
            testRunner.OnScenarioStart(scenarioInfo);
        }
        
        [MbUnit.Framework.TearDownAttribute()]
        public virtual void ScenarioTearDown()
        {
            testRunner.OnScenarioEnd();
        }
        
        [MbUnit.Framework.TestAttribute()]
        [MbUnit.Framework.DescriptionAttribute("Create an order")]
        [MbUnit.Framework.CategoryAttribute("CustomerOrderCreation")]
        public virtual void CreateAnOrder()
        {
            ScenarioInfo scenarioInfo = new ScenarioInfo("Create an order", new string[] {
                    "CustomerOrderCreation"});
            this.ScenarioSetup(scenarioInfo);
#line 7
 testRunner.Given("I have a Customer");
#line 8
 testRunner.And("the Customers name is Dana Fielding");
#line 9
 testRunner.When("I create an order");
#line 10
 testRunner.Then("an new order is created");
#line hidden
            testRunner.CollectScenarioErrors();
        }
    }
}
#pragma warning restore 1591

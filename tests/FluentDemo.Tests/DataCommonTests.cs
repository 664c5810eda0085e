#region Using Directives
using System.Collections.Generic;
using FluentDemo.Data.Common;
using FluentDemo.Model;
using Xunit;
#endregion
namespace FluentDemo.Tests
{
    /// <summary>
    /// The rules the provider's SortBy/GroupBy and the grid's bindings rest on.
    /// </summary>
    public class DataCommonTests
    {
        [Fact]
        public void GetPropertyName_ReturnsTheMemberNameForReferenceAndValueTypeProperties()
        {
            Assert.Equal("LName", ObjectHelper.GetPropertyName<DummyModel>(x => x.LName));
            // A value-type property is boxed, so the member sits inside a Convert node.
            Assert.Equal("FetchType", ObjectHelper.GetPropertyName<DummyModel>(x => x.FetchType));
        }

        [Fact]
        public void SettingAProperty_RaisesPropertyChangedWithItsName()
        {
            var model = new DummyModel("UK", "alex", "porter", ThreadingModel.NotThreaded);
            var raised = new List<string>();
            model.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            model.LName = "distell";

            Assert.Equal(new[] { "LName" }, raised);
        }
    }
}

/*
 * Checks the service-info base, which searches the driver's ServiceInfos list. A typed key, an
 * interface type and an untyped key must each return the listed object. Both Begin/End pairs, by
 * key and by type, must do the same. Entries not listed give null, and HasInfo gives false.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.ServiceInfo;
using Brimeto.Ssi.Interfaces.ServiceInfo;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class ServiceInfoTests
    {
        private class ServiceInfoDriver : SsiServiceInfoBase
        {
            /// <summary>
            /// RuntimeInfo holds a TimeSpan and ServiceRequiredInfo a bool, both set through Value.
            /// </summary>
            public readonly RuntimeInfo Runtime = new RuntimeInfo { Value = TimeSpan.FromHours(1200) };
            public readonly ServiceRequiredInfo ServiceRequired = new ServiceRequiredInfo { Value = true };

            protected override IEnumerable<IServiceInfo> ServiceInfos
            {
                get { return new IServiceInfo[] { Runtime, ServiceRequired }; }
            }
        }

        [Fact]
        public void InfosByTypeKeyTypedKeyAndTypeAndThroughBothAsyncPairs()
        {
            var driver = new ServiceInfoDriver();

            IRuntimeInfo runtime = driver.GetInfo(ServiceInfoType.Runtime);
            Assert.Same(driver.Runtime, runtime);
            Assert.Equal(TimeSpan.FromHours(1200), runtime.Value);
            Assert.Same(driver.ServiceRequired, driver.GetInfo<IServiceRequiredInfo>());
            Assert.Same(driver.ServiceRequired, driver.GetInfo((ServiceInfoType)ServiceInfoType.ServiceRequired));
            Assert.True(driver.HasInfo(ServiceInfoType.Runtime));
            // BeginGetInfo with a key is paired with the generic EndGetInfo<T>, which returns the
            // result typed as T.
            Assert.Same(driver.Runtime, driver.EndGetInfo<IRuntimeInfo>(driver.BeginGetInfo(ServiceInfoType.Runtime, null)));
            Assert.Same(driver.ServiceRequired, driver.EndGetInfo<IServiceRequiredInfo>(driver.BeginGetInfo<IServiceRequiredInfo>(null)));
        }

        [Fact]
        public void MissingInfosGiveNullAndFalse()
        {
            var driver = new ServiceInfoDriver();

            // RuntimeLeft and NextServiceDate are not listed, so lookups by key, by type and by
            // untyped key all give null.
            Assert.Null(driver.GetInfo(ServiceInfoType.RuntimeLeft));
            Assert.Null(driver.GetInfo<INextServiceDateInfo>());
            Assert.Null(driver.GetInfo((ServiceInfoType)ServiceInfoType.NextServiceDate));
            Assert.False(driver.HasInfo(ServiceInfoType.RuntimeLeft));
        }
    }
}

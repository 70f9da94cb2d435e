using System;
using NETWORKLIST;
using Xunit;

namespace SetPrivNet.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void NoMatchingAdapterLeavesNetworkAlone()
        {
            // No adapter here is described "Garbenix FunAccess"; the empty ID must not match.
            Network network = new Network { Connected = true, AdapterId = Guid.NewGuid() };
            NetworkListManagerClass.Networks.Add(network);
            Assert.Equal(1, Program.SetPrivate());
            Assert.Equal(NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_PUBLIC, network.Category);
        }
    }
}

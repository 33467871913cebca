using Xunit;
namespace SeldeTia.Tests.Installers
{
    public class Smoke
    {
        [Fact]
        public void Runs() { Assert.Equal(2, 1 + 1); }
    }
}

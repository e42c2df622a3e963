/*
 * Refresh of the system configuration from the web API, from the program's start.
 */
using Xunit;

namespace LORMEREL.Tests
{
    public class RafraichissementTests
    {
        [Fact]
        public void Rafraichissement_charge_les_parametres_de_l_api()
        {
            using (var programme = new Programme())
            {
                programme.SeConnecter();
                programme.Ouvrir("REFRESH_CONF");

                // Without the API the error is shown and the settings of the sign-in stay.
                programme.Cliquer("btn_rafraichir_config");
                Assert.NotEqual("Le rafraichissement des configurations du système a été effectué avec succès.", programme.Message());
                Assert.Equal(36, programme.Principale.glb_parametres.Count);

                using (StandIn.Api())
                {
                    programme.Cliquer("btn_rafraichir_config");
                    Assert.Equal("Le rafraichissement des configurations du système a été effectué avec succès.", programme.Message());
                }
                // The active settings of the API's data only.
                Assert.Equal(18, programme.Principale.glb_parametres.Count);
                Assert.Equal(6, programme.Principale.glb_prefixe_telecom.Count);
            }
        }
    }
}

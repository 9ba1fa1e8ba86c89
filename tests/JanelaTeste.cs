/*
 * Checks that each mode opens with its own title and button labels, and that the secondary button
 * closes the window.
 */
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class JanelaTeste {
  [Theory]
  [InlineData(false, "Instalar Vex Screen", "Instalar", "Fechar")]
  [InlineData(true, "Desinstalar Vex Screen", "Desinstalar", "Cancelar")]
  public void AbreNoSeuModoEFechaNoBotaoSecundario(bool desinstalar, string titulo, string principal, string secundario) {
    ManualResetEvent fechada;
    Janela j = Ajuda.Abrir(desinstalar, out fechada);
    Assert.Equal(titulo, Ajuda.Na(j, () => j.Text));
    Assert.Equal(principal, Ajuda.Na(j, () => Ajuda.Campo<Botao>(j, "botaoPrincipal").Texto));
    Assert.Equal(secundario, Ajuda.Na(j, () => Ajuda.Campo<Botao>(j, "botaoSecundario").Texto));
    // fechada is set only once Application.Run returns, so the wait proves the window really
    // closed.
    Ajuda.Clicar(j, "botaoSecundario");
    Assert.True(fechada.WaitOne(10000));
  }
}

using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JanelaTeste {
  [Theory]
  [InlineData(false, "Instalar Vex Screen", "Instalar", "Fechar")]
  [InlineData(true, "Desinstalar Vex Screen", "Desinstalar", "Cancelar")]
  public void AbreNoSeuModoEFechaNoBotaoSecundario(bool desinstalar, string titulo, string principal, string secundario) {
    Janela j = null;
    Thread t = new Thread(() => { j = new Janela(desinstalar); Application.Run(j); });
    t.SetApartmentState(ApartmentState.STA);
    t.Start();
    SpinWait.SpinUntil(() => j != null && j.IsHandleCreated, 10000);
    j.Invoke(new Action(() => {
      Assert.Equal(titulo, j.Text);
      Assert.Equal(principal, Campo<Botao>(j, "botaoPrincipal").Texto);
      Assert.Equal(secundario, Campo<Botao>(j, "botaoSecundario").Texto);
      Campo<Botao>(j, "botaoSecundario").PerformClick();
    }));
    Assert.True(t.Join(10000));
  }

  static T Campo<T>(Janela j, string nome) {
    return (T)typeof(Janela).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(j);
  }
}

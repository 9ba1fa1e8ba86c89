/*
 * Drives the install mode against the components that Ajuda serves: a full install, a rerun that
 * skips a component already registered with its files, and failures that stop with their message
 * and then succeed on retry. Each test starts with Ajuda.Limpar, opens the window, clicks the main
 * button and waits with Esperar. Each closes the window before returning, so the shared UI thread
 * is free for the next test.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class InstalacaoTeste {
  // Read only after Ajuda.Limpar has moved the install folder, never at the class's start.
  static string Versoes { get { return Path.Combine(Programa.Destino, "componentes.json"); } }

  [Fact]
  public void InstalaTudoEDepoisAbreOVexScreen() {
    Ajuda.Limpar();
    ManualResetEvent fechada;
    Janela j = Ajuda.Abrir(false, out fechada);
    Ajuda.Clicar(j, "botaoPrincipal");
    Assert.StartsWith("Pronto!", Ajuda.Esperar(j));
    foreach (string f in new[] { "Vex Screen.vbs", "vexscreen.ico", "bin/ffmpeg.exe", "bin/mediamtx.exe", "bin/cloudflared.exe", "runtime/node.exe" })
      Assert.True(File.Exists(Path.Combine(Programa.Destino, f)), f);
    string json = File.ReadAllText(Versoes);
    // The versions file maps each component's download file name to its SHA-256, written as
    // "name": "hash".
    foreach (Componente c in Ajuda.Componentes) Assert.Contains("\"" + c.Arquivo + "\": \"" + c.Sha + "\"", json);
    using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Ajuda.Chave))
      Assert.Equal("\"" + Path.Combine(Programa.Destino, "Desinstalar Vex Screen.exe") + "\" /desinstalar", k.GetValue("UninstallString"));
    Assert.Equal(1.0, Ajuda.Na(j, () => Ajuda.Campo<BarraProgresso>(j, "barra").Valor));
    Assert.Equal("Abrir Vex Screen", Ajuda.Na(j, () => Ajuda.Campo<Botao>(j, "botaoPrincipal").Texto));
    Ajuda.Clicar(j, "botaoPrincipal");
    Assert.True(fechada.WaitOne(10000));
  }

  [Fact]
  public void ComponenteRegistradoComSeusArquivosNaoEBaixadoDeNovo() {
    Ajuda.Limpar();
    Componente ffmpeg = Ajuda.Componentes[0], mediamtx = Ajuda.Componentes[1];
    Directory.CreateDirectory(Path.Combine(Programa.Destino, "bin"));
    // ffmpeg's file exists and its registered hash matches the one Limpar served, so it must be
    // skipped; mediamtx is registered too, but its mediamtx.exe is absent, so it must be
    // downloaded again.
    File.WriteAllText(Path.Combine(Programa.Destino, "bin/ffmpeg.exe"), "");
    File.WriteAllText(Versoes, "{ \"ffmpeg.zip\": \"" + ffmpeg.Sha + "\", \"mediamtx.zip\": \"" + mediamtx.Sha + "\" }");
    ManualResetEvent fechada;
    Janela j = Ajuda.Abrir(false, out fechada);
    Ajuda.Clicar(j, "botaoPrincipal");
    Assert.StartsWith("Pronto!", Ajuda.Esperar(j));
    Assert.DoesNotContain("ffmpeg.zip", Ajuda.Pedidos);
    Assert.Contains("mediamtx.zip", Ajuda.Pedidos);
    Ajuda.Clicar(j, "botaoSecundario");
    Assert.True(fechada.WaitOne(10000));
  }

  [Theory]
  [InlineData("sha", "O arquivo do MediaMTX 1.21.4 veio diferente do esperado.")]
  [InlineData("entrada", "Não achei mediamtx.exe no arquivo do MediaMTX 1.21.4.")]
  [InlineData("rede", "Não consegui baixar os componentes.")]
  public void FalhaParaComSuaMensagemETentarDeNovoInstala(string defeito, string mensagem) {
    Ajuda.Limpar();
    Componente c = Ajuda.Componentes[1];
    // Each defect breaks only the second component: an expected hash that won't match what is
    // served, a zip served with its true hash but without the expected entry, or a URL on port 1,
    // where no server is expected.
    if (defeito == "sha") c.Sha = new string('0', 64);
    else if (defeito == "entrada") Ajuda.Servir(c, Ajuda.Feito(c, new[] { "outro.exe" }));
    else c.Url = "http://127.0.0.1:1/" + c.Arquivo;
    ManualResetEvent fechada;
    Janela j = Ajuda.Abrir(false, out fechada);
    Ajuda.Clicar(j, "botaoPrincipal");
    Assert.StartsWith(mensagem, Ajuda.Esperar(j));
    // A failed run leaves no versions file and hides the bar.
    Assert.False(File.Exists(Versoes));
    Assert.False(Ajuda.Na(j, () => Ajuda.Campo<BarraProgresso>(j, "barra").Visible));
    Assert.Equal("Tentar de novo", Ajuda.Na(j, () => Ajuda.Campo<Botao>(j, "botaoPrincipal").Texto));
    // Restores every component's URL, hash and served file, so the retry downloads normally.
    Ajuda.ServirTodos();
    Ajuda.Clicar(j, "botaoPrincipal");
    Assert.StartsWith("Pronto!", Ajuda.Esperar(j));
    Ajuda.Clicar(j, "botaoSecundario");
    Assert.True(fechada.WaitOne(10000));
  }
}

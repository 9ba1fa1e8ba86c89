/*
 * Checks the uninstall mode end to end: it builds an install by hand (a live process at the
 * mediamtx path, the uninstall registry entry and a desktop shortcut), opens the window in
 * uninstall mode and clicks the main button. It then checks that each piece is gone, while the
 * folder itself is removed only after the window is closed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class DesinstalacaoTeste {
  [Fact]
  public void DesinstalarEncerraOsProcessosERemoveTudo() {
    Ajuda.Limpar();
    string mediamtx = Path.Combine(Programa.Destino, "bin/mediamtx.exe");
    Directory.CreateDirectory(Path.GetDirectoryName(mediamtx));
    // Copying a program that waits the given number of seconds gives a live process under that
    // path, which the uninstall must end; WaitForExit below expects that within 5 seconds.
    File.Copy("/bin/sleep", mediamtx);
    Process aberto = Process.Start(new ProcessStartInfo(mediamtx, "60") { UseShellExecute = false });
    using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Ajuda.Chave)) k.SetValue("DisplayName", "Vex Screen");
    string lnk = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Vex Screen.lnk");
    Directory.CreateDirectory(Path.GetDirectoryName(lnk));
    File.WriteAllText(lnk, "");
    ManualResetEvent fechada;
    Janela j = Ajuda.Abrir(true, out fechada);
    Ajuda.Clicar(j, "botaoPrincipal");
    // The status is read at once, without Esperar, so the test expects it to be set by the time
    // the click's Invoke returns.
    Assert.Equal("O Vex Screen foi removido.", Ajuda.Na(j, () => Ajuda.Campo<Label>(j, "estado").Text));
    Assert.True(aberto.WaitForExit(5000));
    Assert.Null(Registry.CurrentUser.OpenSubKey(Ajuda.Chave));
    Assert.False(File.Exists(lnk));
    // The folder holds the running uninstaller, so it stays until the window is closed.
    Thread.Sleep(3000);
    Assert.True(Directory.Exists(Programa.Destino));
    Ajuda.Clicar(j, "botaoSecundario");
    Assert.True(fechada.WaitOne(10000));
    Assert.True(SpinWait.SpinUntil(() => !Directory.Exists(Programa.Destino), 10000));
  }
}

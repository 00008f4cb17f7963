/*
 * A package that loads once a solution exists, wires a menu command, removes duplicate top-level
 * VS10x menus and registers the definitions-highlight service. Initialize adds the command to the
 * menu command service, then scans the active menu bar, then adds the service to the package's
 * container. Errors in the menu scan are logged separately, so service registration still runs.
 * The command's callback looks the service up again through the package and opens its customize
 * dialog, so it depends on Initialize having registered it.
 */
#nullable disable
#pragma warning disable IDE1006 // Naming Styles
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.CommandBars;
using System;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Reflection;
using EnvDTE;
using EnvDTE80;
using SyvoRix.VS10X.Common;

namespace SyvoRix.VS10X.EditorViewEnhancer
{
    /// <summary>
    /// Auto-loading on the SolutionExists context makes the shell call Initialize without waiting
    /// for the command, and ProvideService registers the service type that the package adds later.
    /// </summary>
    [InstalledProductRegistration("VS10x Editor View Enhancer Package", "VS10x Editor View Enhancer Package", "1.2")]
    [Guid(Guids.guidEvePkgString)]
    [ProvideAutoLoad(UIContextGuids80.SolutionExists)]
    [PackageRegistration(UseManagedResourcesOnly = true)]
    [ProvideMenuResource(1000, 1)]
    [ProvideService(typeof(SID_DefinitionsHighlightService), ServiceName = "VS10x Editor View Enhancer Controller Service")]

    public sealed class VS10xDefinitionsHighlightPackage : Package
    {
        public VS10xDefinitionsHighlightPackage()
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            try
            {
                // Initiate menu command 
                OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
                if (mcs != null)
                {
                    // Pairs the VS10x command-set GUID with id 0x300, and the callback is invoked
                    // when the shell executes that command.
                    CommandID cid1 = new CommandID(Guids.guidVS10xCmdSet, CmdIDs.cmdidCustomizeEve);
                    OleMenuCommand initCommand = new OleMenuCommand(this.MenuCommandCallback, cid1);
                    mcs.AddCommand(initCommand);
                }

                // A failed menu cleanup is only logged, so the service below is still registered.
                try
                {
                    // Remove VS10x menu if it already exists in menu bar :)
                    DTE appObject = GetService(typeof(DTE)) as DTE;
                    // A null DTE, or one that is not a DTE2, makes the following lines throw, and
                    // the inner catch logs that exception.
                    DTE2 applicationObject = appObject as DTE2;
                    CommandBars olecommandBars = applicationObject.CommandBars as CommandBars;
                    CommandBar menuBarCommandBar = olecommandBars.ActiveMenuBar;

                    List<CommandBarControl> cbccToDelete = new List<CommandBarControl>();
                    // Set when a VS10x control already carries the processed tag, meaning an
                    // earlier pass handled this menu bar, and in that case nothing is deleted.
                    bool isActivePkg = false;

                    foreach (CommandBarControl commandBarControl in menuBarCommandBar.Controls)
                    {
                        if (commandBarControl.Caption.Equals("VS10x"))
                        {
                            if (commandBarControl.Tag == "processed")
                            {
                                isActivePkg = true;
                                break;
                            }

                            // Tags every match before deletion, so a later pass can recognise it.
                            commandBarControl.Tag = "processed";
                            cbccToDelete.Add(commandBarControl);
                        }
                    }
                    if (!isActivePkg)
                    {
                        // Starting at 1 keeps the first VS10x control: with three matches, indexes
                        // 1 and 2 are deleted and index 0 remains.
                        for (int i = 1; i < cbccToDelete.Count; i++)
                        {
                            cbccToDelete[i].Delete(Type.Missing);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Xout.LogExc(ex);
                }

                // Init DefinitionsHighlightService 
                DefinitionsHighlightService definitionsHighlightService = new DefinitionsHighlightService();
                if (definitionsHighlightService != null)
                {
                    ((IServiceContainer)this).AddService(typeof(SID_DefinitionsHighlightService),
                                                            definitionsHighlightService, true);
                }
                else
                {
                    Xout.LogInf("Registrar.Initialize - definitionsHighlightService is null");
                }
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }

        private void MenuCommandCallback(object caller, EventArgs args)
        {
            // Fetches the instance that Initialize added; if registration failed, the service is
            // null and the command does nothing.
            IDefinitionsHighlightService definitionsHighlightService = GetService(typeof(SID_DefinitionsHighlightService)) as IDefinitionsHighlightService;
            if (definitionsHighlightService != null)
            {
                definitionsHighlightService.ShowCustomize();
            }
        }
    }
}
#pragma warning restore IDE1006 // Naming Styles

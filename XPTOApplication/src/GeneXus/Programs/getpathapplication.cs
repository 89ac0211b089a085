/*
 * Returns the directory that the running application domain was loaded from, as an out string,
 * through the usual procedure entry points. execute and executeUdp call initialize and then
 * executePrivate. executePrivate reads AppDomain.CurrentDomain.BaseDirectory into AV8Path and
 * calls cleanup before the value is copied out. executeSubmit instead runs executePrivate on a
 * thread-pool worker, using a new instance configured from this context.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class getpathapplication : GXProcedure
   {
      public getpathapplication( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Humano");
      }

      public getpathapplication( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out String aP0_Path )
      {
         this.AV8Path = "" ;
         initialize();
         executePrivate();
         aP0_Path=this.AV8Path;
      }

      public String executeUdp( )
      {
         execute(out aP0_Path);
         return AV8Path ;
      }

      public void executeSubmit( out String aP0_Path )
      {
         getpathapplication objgetpathapplication;
         objgetpathapplication = new getpathapplication();
         objgetpathapplication.AV8Path = "" ;
         objgetpathapplication.context.SetSubmitInitialConfig(context);
         objgetpathapplication.initialize();
         // The worker receives the new instance as its state object. executePrivateCatch logs any
         // exception to the event log under "Design" and then rethrows it.
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)objgetpathapplication);
         aP0_Path=this.AV8Path;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((getpathapplication)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         this.AV8Path = System.AppDomain.CurrentDomain.BaseDirectory;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance made by the parameterless constructor owns its context, so only that
         // instance closes the connections. An instance built with a passed-in context leaves them
         // open for its caller.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV8Path = "";
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private String AV8Path ;
      private String aP0_Path ;
   }

}

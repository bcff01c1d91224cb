/*
 * Entry point that runs the endless loop of handling system events, updating the UI from touch
 * input and rendering. Initialize must run first: it creates the graphics context, uses it to
 * choose the UI pixel density, and starts the UI system. The app shows a loading scene with a
 * 3-second eased cross-fade, and when that fade stops it flips to the category scene.
 */
using System;
using System.Collections.Generic;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.HighLevel.UI;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.Core.Imaging;
using SuperReminder;

namespace UIToolkitApp
{
    public class AppMain
    {
        private static GraphicsContext graphics;

        public static void Main (string[] args)
        {
            Initialize ();
            // 全てのSystemイベントをチェックする
            while(true){
                // Events are checked before Update and Render on every pass through the loop.
                Sce.PlayStation.Core.Environment.SystemEvents.CheckEvents();
            
            // 更新
            Update();
            
            // 描画
            Render ();
            }
        }
        
        public static void Initialize()
        {
            // Create a graphics context (provided by Sce.PlayStation.Core)
            graphics = new GraphicsContext();
            
            // Initialize UI System
            UISystem.Initialize(graphics,getPixelDensity());
            // Gives the UI system an empty scene right away, so the loading scene has a scene to
            // fade in from.
            UISystem.SetScene(new Scene());
            
            ///////////////////////////////////////
            // Initialize the scene Stack
            
            LoadingScene bootscene = new LoadingScene ();
            
            // Duration is 3000 ms; the next scene's fade uses CrossFadeInterpolator (ease-out
            // cubic) instead of the default curve.
            var transition=new CrossFadeTransition(3000, CrossFadeTransitionInterpolator.Default);
            transition.Interpolator = CrossFadeTransitionInterpolator.NextSceneCustom;
            transition.CustomNextSceneInterpolator = CrossFadeInterpolator;

            
            // Runs once the loading fade has ended and moves on to a new CategoryScene with a 500
            // ms flip-board transition.
            transition.TransitionStopped += (sender,e) =>
            {
                /////////////
                // Category Scene
                ///////////
                var transition2 = new FlipBoardTransition();
                transition2.Time=500;
                UISystem.SetScene(new CategoryScene(),transition2);
            };
            
            UISystem.SetScene(bootscene,transition);

        }
    

        public static void Update ()
        {
            // Query touch for current state
            List<TouchData> touchdata = Touch.GetData(0);
            
            
            // Update all UI elements
            UISystem.Update(touchdata);
        }	
        
        public static void Render ()
        {
            // Clears to fully transparent black before the UI draws each frame.
            graphics.SetClearColor (0.0f, 0.0f, 0.0f, 0.0f);
            graphics.Clear ();
            
            // Draw all UI elements
            UISystem.Render ();
            
            // Present the screen
            graphics.SwapBuffers ();
        }
        
        private static float CrossFadeInterpolator(float from, float to, float ratio)
        {
            return AnimationUtility.EaseOutCubicInterpolator(from, to, ratio);
        }
        
        /// <summary>
        /// Picks 1.5 or 1.0 from the screen size and DPI, and needs graphics to exist already. The
        /// sum of the squared width and height in inches is the squared diagonal, so the threshold
        /// of 36 means a 6-inch diagonal. Smaller screens need at least 300 dpi for 1.5, larger
        /// ones 200. Example: 960 by 544 at 220 dpi gives 4.36 and 2.47 inches, a sum of about
        /// 25.1, which is under 36, and 220 is below 300, so the result is 1.0.
        /// </summary>
        public static float getPixelDensity()
        {
            float h;

            float dpiSizeInchX = graphics.Screen.Width/Sce.PlayStation.Core.Environment.SystemParameters.DisplayDpiX; 
            float dpiSizeInchY = graphics.Screen.Height/Sce.PlayStation.Core.Environment.SystemParameters.DisplayDpiY;
            float dpiSizeInchS = (dpiSizeInchX*dpiSizeInchX) + (dpiSizeInchY*dpiSizeInchY); //ピタゴラスの定理
            if(dpiSizeInchS < 36)
            {
                if(Sce.PlayStation.Core.Environment.SystemParameters.DisplayDpiX >= 300)
                {
                    h=1.5f;
                }else{
                    h=1.0f;
                }
            }else{
                if(Sce.PlayStation.Core.Environment.SystemParameters.DisplayDpiX >= 200)
                {
                    h=1.5f;
                }else{
                    h=1.0f;
                }
            }
            return h;
        }		

    }
}

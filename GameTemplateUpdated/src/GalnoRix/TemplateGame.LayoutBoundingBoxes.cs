/*
 * Fills five static arrays on SceneEnv with hand-placed axis-aligned BoundingBox values, one array
 * per layout, and tags each element with its slot number in Index. Every loader follows the same
 * three steps: allocate a fresh array of fixed length, stamp Index with the slot number, then
 * write a box into each slot by literal index. The boxes are strips 20 units across on X or Z
 * whose faces meet at shared coordinates, so neighbouring slots join into connected paths in the
 * X-Z plane. The "New" loaders build boxes with Y from 0 to 20, while the others build flat boxes
 * with Y fixed at 0. Apart from slot 0, lstLay2BBs and lstLay3BBs repeat the X and Z values of
 * their "New" counterparts.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using YEngine;
// Aliases.
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;
using Color = Microsoft.Xna.Framework.Color;
using BoundingBox = Microsoft.Xna.Framework.BoundingBox;
using BoundingFrustum = Microsoft.Xna.Framework.BoundingFrustum;
using Plane = Microsoft.Xna.Framework.Plane;
using Matrix = Microsoft.Xna.Framework.Matrix;
using Quaternion = Microsoft.Xna.Framework.Quaternion;
using SceneEnv = GameTemplateUpdated.SceneEnv;
using LayoutPartInfo = GameTemplateUpdated.LayoutPartInfo;

namespace GalnoRix
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        

        /// <summary>
        /// Builds the 18 parts of layout 2 as boxes 20 units tall. The array size, the loop bound
        /// and the highest slot written (17) must agree, so adding a part means changing all three.
        /// </summary>
        public void LoadLay2BoundingBoxesNew()
        {


            // A new array is allocated on every call, so whatever the field held before is dropped
            // rather than merged.
            SceneEnv.lstLayNew2BBs = new LayoutPartInfo[18];

            // The literal 18 repeats the array length. A larger bound throws
            // IndexOutOfRangeException, and a smaller one leaves the trailing slots with a default
            // Index.
            for (int i = 0; i < 18; i++)
            {
                // Index is written through the array slot, so each part carries its own slot
                // number when it is handled apart from the array.
                SceneEnv.lstLayNew2BBs[i].Index = i;
            }

            // Slot 0 spans X -10 to 10 (20 wide) and Z -110 to 85 (195 long). The flat lstLay2BBs
            // version of this slot stops at Z 20 instead.
            SceneEnv.lstLayNew2BBs[0].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -110), new Vector3(10, 20.0f, 85));
            // Slot 1 runs from X -90 to -10 across Z -110 to -90, so its face at X -10 touches
            // slot 0's face at X -10 and the two meet at a corner. Slot 3 picks up at X -90, and
            // slot 2 leaves slot 0's other face at X 10.
            SceneEnv.lstLayNew2BBs[1].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -110), new Vector3(-10.0f, 20.0f, -90));

            //long x-axis 
            SceneEnv.lstLayNew2BBs[2].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -110), new Vector3(190, 20.0f, -90));
            //long z-axis
            SceneEnv.lstLayNew2BBs[3].LOBBox = new BoundingBox(new Vector3(-110, 0.0f, -210), new Vector3(-90.0f, 20.0f, -90));

            //short x-axis
            SceneEnv.lstLayNew2BBs[4].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -210), new Vector3(-10, 20.0f, -190));
            //long z-axis
            SceneEnv.lstLayNew2BBs[5].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -410), new Vector3(10.0f, 20.0f, -190));

            //long x-axis
            SceneEnv.lstLayNew2BBs[6].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -310), new Vector3(190, 20.0f, -290));
            // Slots 6 and 7 both start at X 10 but differ in length. Slot 6 runs to X 190 (180
            // long) on the band centred at Z -300, while slot 7 reaches only X 90 (80 long) on the
            // band centred at Z -400.
            SceneEnv.lstLayNew2BBs[7].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -410), new Vector3(90.0f, 20.0f, -390));

            //long z-axis
            SceneEnv.lstLayNew2BBs[8].LOBBox = new BoundingBox(new Vector3(90, 0.0f, -510), new Vector3(110, 20.0f, -390));
            //short x-axis
            SceneEnv.lstLayNew2BBs[9].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -510), new Vector3(90, 20.0f, -490));

            //long z-axis
            SceneEnv.lstLayNew2BBs[10].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -590), new Vector3(10, 20.0f, -490));

            //long x-axis   
            SceneEnv.lstLayNew2BBs[11].LOBBox = new BoundingBox(new Vector3(110, 0.0f, -510), new Vector3(290, 20.0f, -490));

            //long z-axis
            SceneEnv.lstLayNew2BBs[12].LOBBox = new BoundingBox(new Vector3(290, 0.0f, -510), new Vector3(310, 20.0f, -310));
            // Slots 13 and 14 share the Z band -410 to -390 on either side of slot 12's X 290 to
            // 310 strip: slot 14 ends at X 290 and slot 13 starts at X 310.
            SceneEnv.lstLayNew2BBs[13].LOBBox = new BoundingBox(new Vector3(310, 0.0f, -410), new Vector3(390, 20.0f, -390));

            SceneEnv.lstLayNew2BBs[14].LOBBox = new BoundingBox(new Vector3(210, 0.0f, -410), new Vector3(290, 20.0f, -390));

            //long z-axis
            SceneEnv.lstLayNew2BBs[15].LOBBox = new BoundingBox(new Vector3(190, 0.0f, -410), new Vector3(210, 20.0f, -90));
            // Slot 16 leaves slot 15's face at X 210 and runs 75 units to X 285. Slot 17 spans
            // only Z -185 to -110, so neither of them ends on the ±10 offsets used by most other
            // slots.
            SceneEnv.lstLayNew2BBs[16].LOBBox = new BoundingBox(new Vector3(210, 0.0f, -210), new Vector3(285, 20.0f, -190));

            //long z-axis
            SceneEnv.lstLayNew2BBs[17].LOBBox = new BoundingBox(new Vector3(90, 0.0f, -185), new Vector3(110, 20.0f, -110));

        }

        /// <summary>
        /// Builds the 22 parts of layout 3 as boxes 20 units tall. The array size, the loop bound
        /// and the highest written slot (21) must agree in the same way as for layout 2.
        /// </summary>
        public void LoadLay3BoundingBoxesNew()
        {
            SceneEnv.lstLayNew3BBs = new LayoutPartInfo[22];

            // The bound 22 must track the array length above, or the loop either throws or leaves
            // some Index values unset.
            for (int i = 0; i < 22; i++)
            {
                SceneEnv.lstLayNew3BBs[i].Index = i;
            }

            // Slots 0 and 1 are identical to slots 0 and 1 of lstLayNew2BBs, so both tall layouts
            // share the strip at X -10 to 10 that reaches Z 85, as well as the first turn off it.
            SceneEnv.lstLayNew3BBs[0].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -110), new Vector3(10, 20.0f, 85));
            SceneEnv.lstLayNew3BBs[1].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -110), new Vector3(-10.0f, 20.0f, -90));

            //long z-axis
            SceneEnv.lstLayNew3BBs[2].LOBBox = new BoundingBox(new Vector3(-110, 0.0f, -210), new Vector3(-90.0f, 20.0f, -90));
            //long x-axis
            SceneEnv.lstLayNew3BBs[3].LOBBox = new BoundingBox(new Vector3(-190, 0.0f, -210), new Vector3(-110, 20.0f, -190));
            //long z-axis
            SceneEnv.lstLayNew3BBs[4].LOBBox = new BoundingBox(new Vector3(-210, 0.0f, -310), new Vector3(-190.0f, 20.0f, -190));

            //long x-axis
            SceneEnv.lstLayNew3BBs[5].LOBBox = new BoundingBox(new Vector3(-190, 0.0f, -310), new Vector3(-110, 20.0f, -290));

            //long z-axis

            SceneEnv.lstLayNew3BBs[6].LOBBox = new BoundingBox(new Vector3(-110, 0.0f, -490), new Vector3(-90, 20.0f, -290));

            // Slot 7 is 180 long on X (-90 to 90) and bridges slot 6's face at X -90 and slot 8's
            // face at X 90 on the Z -410 to -390 band.
            SceneEnv.lstLayNew3BBs[7].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -410), new Vector3(90.0f, 20.0f, -390));


            //long z-axis
            SceneEnv.lstLayNew3BBs[8].LOBBox = new BoundingBox(new Vector3(90, 0.0f, -510), new Vector3(110, 20.0f, -290));
          

            //long x-axis
            SceneEnv.lstLayNew3BBs[9].LOBBox = new BoundingBox(new Vector3(110, 0.0f, -410), new Vector3(190, 20.0f, -390));

            //long z-axis
            SceneEnv.lstLayNew3BBs[10].LOBBox = new BoundingBox(new Vector3(190, 0.0f, -510), new Vector3(210, 20.0f, -190));

            //long x-axis

            SceneEnv.lstLayNew3BBs[11].LOBBox = new BoundingBox(new Vector3(110, 0.0f, -510), new Vector3(190, 20.0f, -490));
            //long x-axis
            SceneEnv.lstLayNew3BBs[12].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -510), new Vector3(90, 20.0f, -490));
          

            //long z-axis 
            SceneEnv.lstLayNew3BBs[13].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -585), new Vector3(10, 20.0f, -490));

            //long x-axis
            SceneEnv.lstLayNew3BBs[14].LOBBox = new BoundingBox(new Vector3(110, 0.0f, -210), new Vector3(190, 20.0f, -190));

            //long z-axis
            SceneEnv.lstLayNew3BBs[15].LOBBox = new BoundingBox(new Vector3(90, 0.0f, -210), new Vector3(110, 20.0f, -90));

            //long x-axis
            SceneEnv.lstLayNew3BBs[16].LOBBox = new BoundingBox(new Vector3(110, 0.0f, -110), new Vector3(190, 20.0f, -90));
        
            //long x-axis
            SceneEnv.lstLayNew3BBs[17].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -110), new Vector3(90, 20.0f, -90));

            //long x-axis

            SceneEnv.lstLayNew3BBs[18].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -210), new Vector3(-10, 20.0f, -190));
            // Slot 19 runs from Z -310 to -190 on the central X -10 to 10 band. It joins slot 18,
            // which ends at X -10 on Z -210 to -190, with slots 20 and 21, which start at X 10 on
            // Z -310 to -290.
            SceneEnv.lstLayNew3BBs[19].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -310), new Vector3(10, 20.0f, -190));

            //long x-axis
            SceneEnv.lstLayNew3BBs[20].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -310), new Vector3(90, 20.0f, -290));

            //long x-axis
            SceneEnv.lstLayNew3BBs[21].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -310), new Vector3(190, 20.0f, -290));  


        }

         /// <summary>
         /// Builds the 15 parts of layout 1. Every box has Y 0 on both corners, so each has zero
         /// height.
         /// </summary>
         public void LoadLay1BoundingBoxes()
        {

            // A new array replaces any earlier one on each call.
            SceneEnv.lstLay1BBs = new LayoutPartInfo[15];

            // The bound 15 repeats the array length and must change with it.
            for (int i = 0; i < 15; i++)
            {
                SceneEnv.lstLay1BBs[i].Index = i;
            }

            // Slot 0 is the longest strip in the file, 510 units along Z from -510 to 0. Slots 1,
            // 7, 8, 9, 13 and 14 butt against it at X -10 or X 10.
            SceneEnv.lstLay1BBs[0].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -510), new Vector3(10, 0.0f, 0));
            SceneEnv.lstLay1BBs[1].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -110), new Vector3(-10.0f, 0.0f, -90));

            //long z-axis
            SceneEnv.lstLay1BBs[2].LOBBox = new BoundingBox(new Vector3(-110, 0.0f, -410), new Vector3(-90.0f, 0.0f, -90));
            //long x -axis
            SceneEnv.lstLay1BBs[3].LOBBox = new BoundingBox(new Vector3(-185, 0.0f, -210), new Vector3(-110, 0.0f, -190));

            // Slot 4 spans X -285 to -110 (175 long) and crosses the X -210 to -190 column. Slot 5
            // meets it at Z -390 and slot 6 at Z -410.
            SceneEnv.lstLay1BBs[4].LOBBox = new BoundingBox(new Vector3(-285, 0.0f, -410), new Vector3(-110.0f, 0.0f, -390));
            //long z-axis
            SceneEnv.lstLay1BBs[5].LOBBox = new BoundingBox(new Vector3(-210, 0.0f, -390), new Vector3(-190, 0.0f, -310));

            //long z-axis
            SceneEnv.lstLay1BBs[6].LOBBox = new BoundingBox(new Vector3(-210, 0.0f, -510), new Vector3(-190, 0.0f, -410));

            //long x-axis
            SceneEnv.lstLay1BBs[7].LOBBox = new BoundingBox(new Vector3(-190, 0.0f, -510), new Vector3(-10.0f, 0.0f, -490));
            //long x-axis
            SceneEnv.lstLay1BBs[8].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -310), new Vector3(-10.0f, 0.0f, -290));

            //long x-axis
            SceneEnv.lstLay1BBs[9].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -110), new Vector3(190, 0.0f, -90));
            //long z-axis
            SceneEnv.lstLay1BBs[10].LOBBox = new BoundingBox(new Vector3(190, 0.0f, -210), new Vector3(210, 0.0f, -90));

            //long x-axis
            SceneEnv.lstLay1BBs[11].LOBBox = new BoundingBox(new Vector3(110, 0.0f, -210), new Vector3(190, 0.0f, -190));
            //long z-axis
            SceneEnv.lstLay1BBs[12].LOBBox = new BoundingBox(new Vector3(90, 0.0f, -410), new Vector3(110, 0.0f, -190));

            //long x-axis
            SceneEnv.lstLay1BBs[13].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -310), new Vector3(90, 0.0f, -290));
            //long x-axis
            SceneEnv.lstLay1BBs[14].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -410), new Vector3(90, 0.0f, -390));

           

        }

        /// <summary>
        /// Builds layout 2 with Min.Y and Max.Y both 0. An XNA containment test on a point
        /// therefore passes only when the point's Y is exactly 0, unlike with the tall boxes in
        /// lstLayNew2BBs.
        /// </summary>
        public void LoadLay2BoundingBoxes()
        {

            // Allocating here replaces the previous lstLay2BBs array on each call.
            SceneEnv.lstLay2BBs = new LayoutPartInfo[18];
            
            for (int i = 0; i < 18; i++)
            {
                // Index matches the slot, which is the same numbering as lstLayNew2BBs.
                SceneEnv.lstLay2BBs[i].Index = i;
            }
             
            // Slot 0 stops at Z 20, giving 130 units along Z (-110 to 20) against 195 in the tall
            // version. The other slots keep the tall version's X and Z.
            SceneEnv.lstLay2BBs[0].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -110), new Vector3(10, 0.0f, 20));
            SceneEnv.lstLay2BBs[1].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -110), new Vector3(-10.0f, 0.0f, -90));
            
            //long x-axis 
            SceneEnv.lstLay2BBs[2].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -110), new Vector3(190, 0.0f, -90));
            //long z-axis
            SceneEnv.lstLay2BBs[3].LOBBox = new BoundingBox(new Vector3(-110, 0.0f, -210), new Vector3(-90.0f, 0.0f, -90));
            
            //short x-axis
            SceneEnv.lstLay2BBs[4].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -210), new Vector3(-10, 0.0f, -190));
            //long z-axis
            SceneEnv.lstLay2BBs[5].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -410), new Vector3(10.0f, 0.0f, -190));
            
            //long x-axis
            SceneEnv.lstLay2BBs[6].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -310), new Vector3(190, 0.0f, -290));
            // As in the tall set, slots 6 and 7 both start at X 10, with slot 6 reaching X 190 and
            // slot 7 reaching X 90.
            SceneEnv.lstLay2BBs[7].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -410), new Vector3(90.0f, 0.0f, -390));
            
            //long z-axis
            SceneEnv.lstLay2BBs[8].LOBBox = new BoundingBox(new Vector3(90, 0.0f, -510), new Vector3(110, 0.0f, -390));
            //short x-axis
            SceneEnv.lstLay2BBs[9].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -510), new Vector3(90, 0.0f, -490));
            
            //long z-axis
            SceneEnv.lstLay2BBs[10].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -590), new Vector3(10, 0.0f, -490));
            
            //long x-axis   
            SceneEnv.lstLay2BBs[11].LOBBox = new BoundingBox(new Vector3(110, 0.0f, -510), new Vector3(290, 0.0f, -490));

            //long z-axis
            SceneEnv.lstLay2BBs[12].LOBBox = new BoundingBox(new Vector3(290, 0.0f, -510), new Vector3(310, 0.0f, -310));
            // Slots 13 and 14 sit on either side of slot 12 on the Z -410 to -390 band, touching
            // its faces at X 310 and X 290.
            SceneEnv.lstLay2BBs[13].LOBBox = new BoundingBox(new Vector3(310, 0.0f, -410), new Vector3(390, 0.0f, -390));
            
            SceneEnv.lstLay2BBs[14].LOBBox = new BoundingBox(new Vector3(210, 0.0f, -410), new Vector3(290, 0.0f, -390));
            
            //long z-axis
            SceneEnv.lstLay2BBs[15].LOBBox = new BoundingBox(new Vector3(190, 0.0f, -410), new Vector3(210, 0.0f, -90));
            // Slots 16 and 17 keep the same ends as in the tall layout 2: X 285 for slot 16, and Z
            // -185 to -110 for slot 17.
            SceneEnv.lstLay2BBs[16].LOBBox = new BoundingBox(new Vector3(210, 0.0f, -210), new Vector3(285, 0.0f, -190));
            
            //long z-axis
            SceneEnv.lstLay2BBs[17].LOBBox = new BoundingBox(new Vector3(90, 0.0f, -185), new Vector3(110, 0.0f, -110));


        }

        /// <summary>
        /// Builds layout 3 as zero-height boxes. Apart from slot 0, each slot has the same X and Z
        /// as the same slot number in lstLayNew3BBs, so an Index taken from one set names the
        /// matching strip in the other.
        /// </summary>
        public void LoadLay3BoundingBoxes()
        {
            // Each call allocates a fresh 22-slot array, which discards the previous one.
            SceneEnv.lstLay3BBs = new LayoutPartInfo[22];

            // The bound 22 must stay equal to the array length.
            for (int i = 0; i < 22; i++)
            {
                // Index equals the array slot, the same numbering as lstLayNew3BBs.
                SceneEnv.lstLay3BBs[i].Index = i;
            }

            // Slot 0 is 130 long on Z here, against 195 in lstLayNew3BBs, and it is identical to
            // slot 0 of lstLay2BBs.
            SceneEnv.lstLay3BBs[0].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -110), new Vector3(10, 0.0f, 20));
            SceneEnv.lstLay3BBs[1].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -110), new Vector3(-10.0f, 0.0f, -90));

            //long z-axis
            SceneEnv.lstLay3BBs[2].LOBBox = new BoundingBox(new Vector3(-110, 0.0f, -210), new Vector3(-90.0f, 0.0f, -90));
            //long x-axis
            SceneEnv.lstLay3BBs[3].LOBBox = new BoundingBox(new Vector3(-190, 0.0f, -210), new Vector3(-110, 0.0f, -190));
            //long z-axis
            SceneEnv.lstLay3BBs[4].LOBBox = new BoundingBox(new Vector3(-210, 0.0f, -310), new Vector3(-190.0f, 0.0f, -190));

            //long x-axis
            SceneEnv.lstLay3BBs[5].LOBBox = new BoundingBox(new Vector3(-190, 0.0f, -310), new Vector3(-110, 0.0f, -290));

            //long z-axis

            SceneEnv.lstLay3BBs[6].LOBBox = new BoundingBox(new Vector3(-110, 0.0f, -490), new Vector3(-90, 0.0f, -290));

            // Slot 7 again bridges slot 6 at X -90 and slot 8 at X 90, using the same flat Y of 0.
            SceneEnv.lstLay3BBs[7].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -410), new Vector3(90.0f, 0.0f, -390));


            //long z-axis
            SceneEnv.lstLay3BBs[8].LOBBox = new BoundingBox(new Vector3(90, 0.0f, -510), new Vector3(110, 0.0f, -290));


            //long x-axis
            SceneEnv.lstLay3BBs[9].LOBBox = new BoundingBox(new Vector3(110, 0.0f, -410), new Vector3(190, 0.0f, -390));

            //long z-axis
            SceneEnv.lstLay3BBs[10].LOBBox = new BoundingBox(new Vector3(190, 0.0f, -510), new Vector3(210, 0.0f, -190));

            //long x-axis

            SceneEnv.lstLay3BBs[11].LOBBox = new BoundingBox(new Vector3(110, 0.0f, -510), new Vector3(190, 0.0f, -490));
            //long x-axis
            SceneEnv.lstLay3BBs[12].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -510), new Vector3(90, 0.0f, -490));


            //long z-axis 
            SceneEnv.lstLay3BBs[13].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -585), new Vector3(10, 0.0f, -490));

            //long x-axis
            SceneEnv.lstLay3BBs[14].LOBBox = new BoundingBox(new Vector3(110, 0.0f, -210), new Vector3(190, 0.0f, -190));

            //long z-axis
            SceneEnv.lstLay3BBs[15].LOBBox = new BoundingBox(new Vector3(90, 0.0f, -210), new Vector3(110, 0.0f, -90));

            //long x-axis
            SceneEnv.lstLay3BBs[16].LOBBox = new BoundingBox(new Vector3(110, 0.0f, -110), new Vector3(190, 0.0f, -90));

            //long x-axis
            SceneEnv.lstLay3BBs[17].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -110), new Vector3(90, 0.0f, -90));

            //long x-axis

            SceneEnv.lstLay3BBs[18].LOBBox = new BoundingBox(new Vector3(-90, 0.0f, -210), new Vector3(-10, 0.0f, -190));
            // Slot 19 links slot 18's end at X -10 with the strips of slots 20 and 21 that start
            // at X 10, the same arrangement as in the tall layout 3.
            SceneEnv.lstLay3BBs[19].LOBBox = new BoundingBox(new Vector3(-10, 0.0f, -310), new Vector3(10, 0.0f, -190));

            //long x-axis
            SceneEnv.lstLay3BBs[20].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -310), new Vector3(90, 0.0f, -290));

            //long x-axis
            SceneEnv.lstLay3BBs[21].LOBBox = new BoundingBox(new Vector3(10, 0.0f, -310), new Vector3(190, 0.0f, -290));


        }

  
    }
}

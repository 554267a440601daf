#!/usr/bin/env python3
"""Writes the blank placeholder content the game loads (MonoGame 3.8.3, DesktopGL).

Run from anywhere:  python3 GameTemplateUpdated/Content/make_placeholders.py [--list]
  --list   only print "Type path" for every asset written here and "Cue name" for every XACT cue
           (used by checks); writes nothing.

Written directly in Python (no tools): Texture2D (8x8 grey), Model (unit cube, one mesh, one part,
BasicEffect), TextureCube (six 4x4 faces), Effect (MGFX v10 with GLSL shaders), the Song .xnb and the
XACT files Audio/gameAudio.xgs/.xwb/.xsb (one silent PCM wave, one simple cue per cue name), and
the stand-in content types read by stubs/: SunBurn Scene (no lights) and SceneEnvironment, SgMotion
SkinnedModel (the cube, one bone, every clip the zombies play) and CustomAvatarAnimationData.
Needs tools (skipped with a warning when missing, the committed outputs are then kept):
  - fonts: Fonts/*.spritefont -> Fonts/*.xnb with dotnet-mgcb 3.8.3, installed with
      dotnet tool install --global dotnet-mgcb --version 3.8.3      (or set MGCB="dotnet mgcb")
    and run as  mgcb /platform:DesktopGL /profile:Reach /compress:true
      /importer:FontDescriptionImporter /processor:FontDescriptionProcessor
      /processorParam:TextureFormat=Color /build:X.spritefont   (font file: DejaVu Sans, fonts-dejavu-core)
  - the song's silent .ogg: oggenc from Debian's vorbis-tools.
"""
import math, os, shutil, struct, subprocess, sys, tempfile, wave, zlib

ROOT = os.path.dirname(os.path.abspath(__file__))   # the Content folder

# ---------------------------------------------------------------- data: what the code loads
# Paths are relative to this Content folder, without ".xnb" (Engine.Content asks for "Content/X",
# Game.Content with RootDirectory "Content" asks for "X"; both land here). Textures include the DPSF
# SetTexture names and the smoke and flash particle systems' own textures.
TEXTURES = """
Buttons/A Buttons/B Buttons/X Buttons/Y loading8
Textures/greyTransitionTex
Textures/Menu/Buttons/Run_Errands Textures/Menu/Buttons/back_to_menu Textures/Menu/Buttons/carnival
Textures/Menu/Buttons/carnival_lock Textures/Menu/Buttons/controls Textures/Menu/Buttons/credits
Textures/Menu/Buttons/how_to_play Textures/Menu/Buttons/invert_y Textures/Menu/Buttons/music
Textures/Menu/Buttons/off Textures/Menu/Buttons/on Textures/Menu/Buttons/options Textures/Menu/Buttons/play
Textures/Menu/Buttons/resume Textures/Menu/Buttons/select Textures/Menu/Buttons/sfx
Textures/Menu/Buttons/unlock_game Textures/Menu/Buttons/vibration
Textures/Menu/MenuScreens/controls Textures/Menu/MenuScreens/credits_1 Textures/Menu/MenuScreens/hall_of_fame
Textures/Menu/MenuScreens/how_to_play Textures/Menu/MenuScreens/main_menu Textures/Menu/MenuScreens/options_2
Textures/Menu/MenuScreens/plain_screen Textures/Menu/MenuScreens/settings Textures/Menu/MenuScreens/start_screen_5
Textures/NewTex/b_invite_princess Textures/NewTex/b_invite_princess_lock Textures/NewTex/diamond_1
Textures/NewTex/errand_1 Textures/NewTex/errand_2 Textures/NewTex/errand_3 Textures/NewTex/lostCvlMessage
Textures/NewTex/magazine_1 Textures/NewTex/pistol Textures/NewTex/player_health_tex Textures/NewTex/text5_1
Textures/NewTex/text6_1 Textures/NewTex/text7_1 Textures/NewTex/text8_1 Textures/NewTex/text_1
Textures/NewTex/text_2 Textures/NewTex/text_3 Textures/NewTex/x_zombie_dance Textures/NewTex/x_zombie_dance_lock
Textures/NewTex/y_remove_veil Textures/NewTex/y_remove_veil_lock Textures/NewTex/reddish_yellow_chunk
TexturesNew/blood_2 TexturesNew/blood_drop32 TexturesNew/danger_128 TexturesNew/man_help TexturesNew/man_icon
TexturesNew/smoke TexturesNew/flash
NewSScreens/battery NewSScreens/battery_640 NewSScreens/fireball NewSScreens/fireball_640
NewSScreens/street_light NewSScreens/street_light_640 NewSScreens/tab1 NewSScreens/tab2 NewSScreens/tab3
NewSScreens/tab4 NewSScreens/tab5
Models/WeaponShop/machine_gun Models/WeaponShop/machine_gun_640 Models/WeaponShop/pistol Models/WeaponShop/pistol_640
""".split() + ["shoping screen/machine_gun_magazine", "shoping screen/pistol_magazine"]

MODELS = """
Models/Aim/aim2 Models/ArrowNModel/arrow_model Models/BloodPlane/blood_plane Models/Chair/altar_stone_v001
Models/Audience/A1/female_zombie_standing_pose Models/Audience/A2/female_zombie_standing_pose
Models/Audience/A3/female_zombie_standing_pose Models/Audience/A4/female_zombie_standing_pose
Models/Diamonds/diamond_model Models/Flag/flag_model Models/Gun/bullet Models/GunModels/machinegun_zoom1
Models/GunModels/pistol_zoom_3 Models/Magazine/magazine_model Models/ManWoman1/femalezombie2 Models/ManWoman1/man
Models/OutsideScene/Ground/ground_3 Models/OutsideScene/Trees/trees_model_v001 Models/OutsideScene/ground_rocks
Models/PowerBalls/aa_powerball_1 Models/RevLadyZ/lady_zombie_reverse_model Models/RevLadyZ/rope_model
Models/Ribbons/ribbon_model Models/SkyBox/skycube Models/Stage/platform_model Models/TorchLight/tourch_light_model
Models/TunnelExits/Lay1/entrance_door Models/TunnelExits/Lay1/layout1_exit1 Models/TunnelExits/Lay1/layout1_exit2
Models/TunnelExits/Lay1/layout1_exit3 Models/TunnelExits/Lay2/entrance_door Models/TunnelExits/Lay2/layout2_exit1
Models/TunnelExits/Lay2/layout2_exit2 Models/TunnelExits/Lay2/layout2_exit3 Models/TunnelExits/Lay2/layout2_exit4
Models/TunnelExits/Lay2/layout2_exit5 Models/TunnelExits/Lay3/entrance_door Models/TunnelExits/Lay3/layout3_exit1
Models/TunnelExits/Lay3/layout3_exit2 Models/TunnelExits/Lay3/layout3_exit3 Models/TunnelOutBox/outer_model1
Models/Tunnels/layout_1 Models/Tunnels/layout_2 Models/Tunnels/layout_3 Models/Viel/curtain_model1 Models/Viel/flame_model
aa_weapons/aa_lasergun aa_weapons/aa_lasergun_zoomin aa_weapons/aa_machinegun aa_weapons/aa_missile
aa_weapons/aa_pistol aa_weapons/aa_rocket_lancher aa_weapons/aa_rocket_lancher_zoomin aa_weapons/aa_ugigun
aa_weapons/aa_ugigun_zoomin
""".split()

FONTS = "BigFont FPSFont HowToPlay MenuFont MessageFont ScreenFont TaskMessageFont".split()  # Fonts/<name>
SKYBOX_EFFECT = "Models/SkyBox/Skybox"   # parameters World, View, Projection, CameraPosition, SkyBoxTexture
SKYBOX_CUBE = "Models/SkyBox/zs_skybox_v010"
SONG, SONG_MS = "Audio/BackgroundMusic/The Dread", 1000

# XACT: Audio/gameAudio.{xgs,xwb,xsb}; one cue for every name the code puts into SoundName.
XACT_NAME = "gameAudio"
CATEGORIES = ["Global", "Default", "Music"]            # cues play in "Default"; "Music" holds nothing
CUES = """
blood_out2 breath_2 dance_1 dance_2 electric_3 gun_reload intro_1 intro_2 lz_hurt_1 lz_hurt_2
lz_jump_shout1 lzz_cry_10 lzz_cry_11 lzz_cry_7 lzz_cry_8 lzz_cry_9 lzz_enjoy_2 lzz_enjoy_3 lzz_enjoy_4
machinegun mag_pickup_1 menu_3 menu_5 menu_in_4 pick_2 pistol selection some_change sound_15
sound_change swosh1 tik-14 zombie_cry_1 zombie_general_1 zombie_general_2
""".split()

# Stand-in content types, read by the readers in stubs/ (their layouts are documented there).
SCENES = ["lightRig"]
ENVIRONMENTS = ["Environment/Environment"]
SKINNED_MODELS = ["Models/LadyZ/Z%d/lady_zombie_animations_v001" % i for i in range(1, 5)] + \
    ["Models/DanceZSmall/M%d/lady_dance_v001" % i for i in range(1, 5)] + ["Models/LadyZBig/lady_dance_v001"]
# Every clip the zombies play.
CLIPS = "Idle Pose1 Pose2 Sit SitToStand Dance1 Dance2 Dance3 Dance4 Dance5 GetHurt Walk Attack Jump Die".split()
AVATAR_ANIMATIONS = ["AvatarAnimations/" + n for n in
    "Walk Jump die Punch thinking avatar_gun_idle_v001 avatar_gun_run_v001 avatar_gun_die_v001 "
    "avatar_gun_walk_v001 avatar_gun_attack_v001 avatar_missile_idle_v001 aa_gun_sking_v001".split()]

# ---------------------------------------------------------------- binary helpers
def i32(*v): return struct.pack("<%di" % len(v), *v)
def u32(*v): return struct.pack("<%dI" % len(v), *v)
def u16(*v): return struct.pack("<%dH" % len(v), *v)
def f32(*v): return struct.pack("<%df" % len(v), *v)

def v7(n):
    """7-bit encoded int (BinaryWriter.Write7BitEncodedInt)."""
    out = bytearray()
    while n >= 0x80:
        out.append((n & 0x7F) | 0x80)
        n >>= 7
    out.append(n)
    return bytes(out)

def s7(s):
    b = s.encode("utf-8")
    return v7(len(b)) + b

def xnb(readers, body, shared=b"", nshared=0):
    """XNB v5 for DesktopGL ('d'), uncompressed; body starts with the primary object's type id."""
    data = v7(len(readers)) + b"".join(s7(r if "," in r else "Microsoft.Xna.Framework.Content." + r) + i32(0)
                                       for r in readers)
    data += v7(nshared) + body + shared
    return b"XNBd" + bytes([5, 0]) + u32(10 + len(data)) + data

def write(rel, data):
    path = os.path.join(ROOT, rel)
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, "wb") as f:
        f.write(data)

# ---------------------------------------------------------------- graphics
GREY = bytes([128, 128, 128, 255])

def texture2d(size=8):
    body = v7(1) + i32(0, size, size, 1) + i32(size * size * 4) + GREY * (size * size)  # SurfaceFormat.Color
    return xnb(["Texture2DReader"], body)

def texture_cube(size=4):
    face = i32(size * size * 4) + GREY * (size * size)
    return xnb(["TextureCubeReader"], v7(1) + i32(0, size, 1) + face * 6)

def cube_geometry():
    """24 vertices (Position, Normal, TextureCoordinate) and 36 16-bit indices, clockwise from outside."""
    verts, idx = b"", []
    for axis in range(3):
        for sign in (1.0, -1.0):
            n = [0.0, 0.0, 0.0]; n[axis] = sign
            u = [0.0, 0.0, 0.0]; u[(axis + 1) % 3] = 1.0
            v = [0.0, 0.0, 0.0]; v[(axis + 2) % 3] = 1.0
            base = len(verts) // 32
            for (a, b), (tu, tv) in zip(((-1, -1), (1, -1), (1, 1), (-1, 1)), ((0, 1), (1, 1), (1, 0), (0, 0))):
                p = [0.5 * (n[k] + a * u[k] + b * v[k]) for k in range(3)]
                verts += f32(*p, *n, tu, tv)
            quad = [0, 1, 2, 0, 2, 3] if sign < 0 else [0, 2, 1, 0, 3, 2]
            idx += [base + q for q in quad]
    return verts, idx

def model():
    return xnb(*model_parts())

def model_parts():
    verts, idx = cube_geometry()
    ident = f32(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1)
    # readers: 1 Model, 2 String, 3 VertexDeclaration, 4 VertexBuffer, 5 IndexBuffer, 6 BasicEffect
    readers = ["ModelReader", "StringReader", "VertexDeclarationReader", "VertexBufferReader",
               "IndexBufferReader", "BasicEffectReader"]
    body = v7(1) + u32(1) + v7(2) + s7("Root") + ident          # one bone
    body += b"\x00" + u32(0)                                     # no parent, no children
    body += i32(1) + v7(2) + s7("Cube") + b"\x01"                # one mesh on bone 0
    body += f32(0, 0, 0, math.sqrt(3) / 2) + v7(0)               # bounding sphere, null tag
    body += i32(1) + i32(0, 24, 0, 12) + v7(0) + v7(1) + v7(2) + v7(3)  # one part: VB, IB, effect
    body += b"\x01" + v7(0)                                      # root bone 0, null tag
    decl = i32(32, 3) + i32(0, 2, 0, 0) + i32(12, 2, 3, 0) + i32(24, 1, 2, 0)  # Vector3 Position, Normal; Vector2 UV
    shared = v7(4) + decl + u32(24) + verts
    shared += v7(5) + b"\x01" + i32(len(idx) * 2) + struct.pack("<%dH" % len(idx), *idx)
    shared += v7(6) + s7("") + f32(0.8, 0.8, 0.8, 0, 0, 0, 0, 0, 0, 16, 1) + b"\x00"
    return readers, body, shared, 3

IDENTITY = f32(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1)
SECOND = 10000000                                                # TimeSpan ticks

def skinned_model():
    """The unit cube with one bone and every clip one second long, holding the identity pose."""
    readers, body, shared, nshared = model_parts()
    data = v7(len(readers) + 1) + body                          # SkinnedModelReader, then the Model
    data += i32(1) + i32(-1) + IDENTITY + IDENTITY               # one root bone
    data += i32(len(CLIPS)) + b"".join(s7(c) + struct.pack("<q", SECOND) + i32(1) + i32(0) +
                                       struct.pack("<q", 0) + IDENTITY for c in CLIPS)
    return xnb(readers + ["SgMotion.SkinnedModelReader, Stubs"], data, shared, nshared)

def avatar_animation(name):
    """One second holding the identity pose, no expressions."""
    data = s7(name) + struct.pack("<q", SECOND) + i32(1) + i32(0) + struct.pack("<q", 0) + IDENTITY + i32(0)
    return xnb(["CustomAvatarAnimation.CustomAvatarAnimationDataReader, Stubs"], v7(1) + data)

VS = """#ifdef GL_ES
precision highp float;
precision mediump int;
#endif
uniform vec4 vs_uniforms_vec4[13];
uniform vec4 posFixup;
attribute vec4 vs_v0;
varying vec4 vTexCoord0;
vec4 mul4(vec4 p, int c)
{
	return vec4(dot(p, vs_uniforms_vec4[c]), dot(p, vs_uniforms_vec4[c + 1]), dot(p, vs_uniforms_vec4[c + 2]), dot(p, vs_uniforms_vec4[c + 3]));
}
void main()
{
	vec4 w = mul4(vs_v0, 0);
	gl_Position = mul4(mul4(w, 4), 8);
	vTexCoord0 = vec4(w.xyz - vs_uniforms_vec4[12].xyz, 0.0);
	gl_Position.y = gl_Position.y * posFixup.y;
	gl_Position.xy += posFixup.zw * gl_Position.ww;
	gl_Position.z = gl_Position.z * 2.0 - gl_Position.w;
}
"""
PS = """#ifdef GL_ES
precision mediump float;
precision mediump int;
#endif
uniform samplerCube ps_s0;
varying vec4 vTexCoord0;
void main()
{
	gl_FragColor = textureCube(ps_s0, vTexCoord0.xyz);
}
"""

def effect():
    """MGFX v10 (OpenGL profile 0): World, View, Projection, CameraPosition, SkyBoxTexture;
    technique "Skybox", pass "Pass1"."""
    body = i32(1) + s7("vs_uniforms_vec4") + struct.pack("<h", 208) + i32(4)
    body += b"".join(i32(p) + u16(p * 64) for p in range(4))               # params 0-3 at 0/64/128/192
    body += i32(2)
    body += b"\x00" + i32(len(PS)) + PS.encode() + b"\x01" + bytes([1, 0, 0, 0]) + s7("ps_s0") + b"\x04"
    body += b"\x00\x00"                                                    # no cbuffers, no attributes
    body += b"\x01" + i32(len(VS)) + VS.encode() + b"\x00" + b"\x01\x00"   # no samplers, cbuffer 0
    body += b"\x01" + s7("vs_v0") + b"\x00\x00" + struct.pack("<h", 0)     # Position 0
    ident = f32(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1)
    def param(cls, typ, name, rows, cols, data=b""):
        return bytes([cls, typ]) + s7(name) + s7("") + i32(0) + bytes([rows, cols]) + i32(0, 0) + data
    body += i32(5)
    for name in ("World", "View", "Projection"):
        body += param(2, 3, name, 4, 4, ident)                             # Matrix, Single
    body += param(1, 3, "CameraPosition", 1, 3, f32(0, 0, 0))              # Vector, Single
    body += param(3, 9, "SkyBoxTexture", 0, 0)                             # Object, TextureCube
    body += i32(1) + s7("Skybox") + i32(0) + i32(1) + s7("Pass1") + i32(0) + i32(1, 0) + b"\x00\x00\x00"
    code = b"MGFX" + bytes([10, 0]) + i32(zlib.crc32(body) & 0x7FFFFFFF) + body + b"MGFX"
    return xnb(["EffectReader"], v7(1) + i32(len(code)) + code)

# ---------------------------------------------------------------- audio
RATE, SAMPLES = 22050, 2205                                  # 0.1 s of 16-bit mono silence

def xgs():
    cats = b"".join(bytes([0xFF]) + u16(0, 0) + b"\x00" + u16(0) + bytes([0xB4, vis])   # 0xB4 = 0 dB
                    for vis in (0x00, 0x02, 0x03))           # Global, Default (public), Music (public, music)
    cat_names = b"".join(c.encode() + b"\x00" for c in CATEGORIES)
    # cue-instance variables that Cue.Apply3D looks up (flags: public | cue instance)
    vars_ = b"\x05" + f32(0, 0, 3.4e38) + b"\x05" + f32(0, 0, 180)
    var_names = b"Distance\x00OrientationAngle\x00"
    cats_off = 77
    vars_off = cats_off + len(cats)
    cat_names_off = vars_off + len(vars_)
    var_names_off = cat_names_off + len(cat_names)
    head = b"XGSF" + u16(46, 42, 0) + u32(0, 0) + b"\x03" + u16(len(CATEGORIES), 2, 0, 0, 0, 0, 0)
    head += u32(cats_off, vars_off, 0, 0, 0, 0, cat_names_off, var_names_off, 0, 0, 0)
    return head + cats + vars_ + cat_names + var_names

def xwb():
    data = b"\x00\x00" * SAMPLES
    fmt = 0 | (1 << 2) | (RATE << 5) | (2 << 23) | (1 << 31)      # PCM, mono, rate, block align 2, 16 bit
    bank = i32(0, 1) + XACT_NAME.encode().ljust(64, b"\x00") + i32(24, 64, 4) + u32(0, 0, 0)   # + compact format, build time
    meta = u32(SAMPLES << 4, fmt, 0, len(data), 0, 0)
    bank_off = 52
    meta_off = bank_off + len(bank)
    data_off = meta_off + len(meta)
    head = b"WBND" + i32(46, 44) + i32(bank_off, len(bank), meta_off, len(meta), 0, 0, 0, 0, data_off, len(data))
    return head + bank + meta + data

def xsb():
    n = len(CUES)
    names = b"".join(c.encode() + b"\x00" for c in CUES)
    wb_off = 74 + 64
    sounds_off = wb_off + 64
    cues_off = sounds_off + 12 * n
    names_off = cues_off + 5 * n
    # simple sound: flags, category 1 (Default), volume 0 dB, pitch, priority, filter, track 0, wave bank 0
    sounds = (b"\x00" + u16(1) + b"\xB4" + u16(0) + b"\x00" + u16(0) + u16(0) + b"\x00") * n
    cues = b"".join(b"\x00" + u32(sounds_off + 12 * i) for i in range(n))
    head = b"SDBK" + u16(46, 43, 0) + u32(0, 0) + b"\x03" + u16(n, 0, 0, n) + b"\x01" + u16(n, len(names), 0)
    head += u32(cues_off, 0, names_off, 0, 0, 0, wb_off, 0, 0, sounds_off)
    return head + XACT_NAME.encode().ljust(64, b"\x00") + XACT_NAME.encode().ljust(64, b"\x00") + sounds + cues + names

def song():
    ogg = os.path.join(ROOT, SONG + ".ogg")
    if shutil.which("oggenc"):
        tmp = tempfile.mkdtemp()
        wav = os.path.join(tmp, "silence.wav")
        with wave.open(wav, "wb") as w:
            w.setnchannels(1); w.setsampwidth(2); w.setframerate(RATE)
            w.writeframes(b"\x00\x00" * (RATE * SONG_MS // 1000))
        os.makedirs(os.path.dirname(ogg), exist_ok=True)
        subprocess.run(["oggenc", "-Q", "-q", "-1", "--serial", "1", "-o", ogg, wav], check=True)
        shutil.rmtree(tmp)
    elif not os.path.exists(ogg):
        sys.exit("oggenc (Debian vorbis-tools) is needed to write " + ogg)
    write(SONG + ".xnb", xnb(["SongReader", "Int32Reader"],
                             v7(1) + s7(os.path.basename(SONG) + ".ogg") + v7(2) + i32(SONG_MS)))

def fonts():
    mgcb = os.environ.get("MGCB", "mgcb").split()
    if not shutil.which(mgcb[0]):
        print("warning: %s not found, keeping the committed Fonts/*.xnb" % mgcb[0])
        return
    tmp = tempfile.mkdtemp()
    cmd = mgcb + ["/platform:DesktopGL", "/profile:Reach", "/compress:true", "/outputDir:" + tmp + "/out",
                  "/intermediateDir:" + tmp + "/obj", "/workingDir:" + os.path.join(ROOT, "Fonts"),
                  "/importer:FontDescriptionImporter", "/processor:FontDescriptionProcessor",
                  "/processorParam:TextureFormat=Color"] + ["/build:%s.spritefont" % f for f in FONTS]
    subprocess.run(cmd, check=True, stdout=subprocess.DEVNULL)
    for f in FONTS:
        shutil.copyfile(os.path.join(tmp, "out", f + ".xnb"), os.path.join(ROOT, "Fonts", f + ".xnb"))
    shutil.rmtree(tmp)

def listing():
    rows = [("Texture2D", t) for t in TEXTURES] + [("Model", m) for m in MODELS]
    rows += [("SpriteFont", "Fonts/" + f) for f in FONTS]
    rows += [("Effect", SKYBOX_EFFECT), ("TextureCube", SKYBOX_CUBE), ("Song", SONG)]
    rows += [("Scene", p) for p in SCENES] + [("SceneEnvironment", p) for p in ENVIRONMENTS]
    rows += [("SkinnedModel", p) for p in SKINNED_MODELS]
    rows += [("CustomAvatarAnimationData", p) for p in AVATAR_ANIMATIONS]
    return rows

def main():
    if "--list" in sys.argv:
        for typ, path in listing():
            print(typ, "Content/" + path)
        for c in CUES:
            print("Cue", c)
        return
    tex, mod = texture2d(), model()
    for t in TEXTURES:
        write(t + ".xnb", tex)
    for m in MODELS:
        write(m + ".xnb", mod)
    write(SKYBOX_CUBE + ".xnb", texture_cube())
    for p in SCENES:
        write(p + ".xnb", xnb(["SynapseGaming.LightingSystem.Rendering.SceneReader, Stubs"], v7(1) + i32(0)))
    for p in ENVIRONMENTS:
        write(p + ".xnb", xnb(["SynapseGaming.LightingSystem.Rendering.SceneEnvironmentReader, Stubs"], v7(1)))
    for p in SKINNED_MODELS:
        write(p + ".xnb", skinned_model())
    for p in AVATAR_ANIMATIONS:
        write(p + ".xnb", avatar_animation(os.path.basename(p)))
    write(SKYBOX_EFFECT + ".xnb", effect())
    write("Audio/%s.xgs" % XACT_NAME, xgs())
    write("Audio/%s.xwb" % XACT_NAME, xwb())
    write("Audio/%s.xsb" % XACT_NAME, xsb())
    song()
    fonts()
    print("wrote %d assets + 3 XACT files (%d cues)" % (len(listing()), len(CUES)))

if __name__ == "__main__":
    main()

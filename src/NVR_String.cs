/*
 * Holds static data only: per-chip tables of configuration words and per-model write lists that
 * other code reads. Nothing here parses or writes them. Each table entry is one string of
 * '@'-separated fields: a hex address, a name, a default hex word, a description, then an optional
 * check field and sometimes a trailing R field. The model-name lists put empty strings at index 0
 * and between groups, but the matching NVR_materiel arrays have no blanks, so positions differ:
 * list_Lion index 1 pairs with NVR_materiel_Lion index 0. Every member is public static and can be
 * read without an instance.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Field spacing in the entries is irregular. Some separators sit beside tabs or extra spaces, hex
/// digits mix cases (000802d0 beside 000802BC), and a field may be empty, so a reader has to trim
/// each field and parse it case-insensitively. ACX200T_cfg addresses use a 1008 prefix where the
/// other four tables use 0008. The fifth field holds either a hex word or a token such as CRCdata,
/// DataISNOT or NOTOF00080234. A materiel entry has a model, two numbers, a package, then
/// address=value pairs joined by '&amp;'. In the first Lion entry, 0x00200080 splits into upper
/// half 0x0020 = 32 and lower half 0x0080 = 128, which matches its two numbers.
/// </summary>
public class NVR_String
{
    /// <summary>
    /// The constructor has no body because every member is static. Creating an instance adds no
    /// data, and the tables are reached through the class name. The arrays and lists are public
    /// static and not readonly, so they are shared state for the whole process, and an element
    /// changed by one caller is seen by every later reader.
    /// </summary>
    public NVR_String()
	{
    }


    /// <summary>
    /// Owlv4_cfg[]
    /// </summary>
    public static string[] Owlv4_cfg = {   /// Owlv4_cfg
        "000800FC @ INFO1区OTP使能 @ 00000000 @ NVR1始终不能写 @ @R",
        "00080100 @ Flash的Configuration标志 @ FFFFFFFF @ 0xF0A55A0F，CBDx有效  @ @R ",
        "00080114 @ Flash的CP标志 @ FFFFFFFF @ 0x5A0FF0A5，Good die  @  @R",
        "000801E0 @ CBD0 @ FFFFFFFF @ Flash Configuration Data0  @ @R",
        "000801E4 @ CBD1 @ FFFFFFFF @ Flash Configuration Data1  @ @R",
        "000801E8 @ CBD2 @ FFFFFFFF @ Flash Configuration Data2  @ @R",
        "000801EC @ CBD3 @ FFFFFFFF @ Flash Configuration Data3 @ @R",
        "000801F0 @ CBD4 @ FFFFFFFF @ Flash Configuration Data4 @ @R",
        "000801F4 @ CBD5 @ FFFFFFFF @ Flash Configuration Data5 @ @R",
        "000801F8 @ CBD6 @ FFFFFFFF @ Flash Configuration Data6 @ @R",
        "000801FC @ CBD7 @ FFFFFFFF @ Flash Configuration Data7 @ @R",

        "00080200 @DFT_ENABLE \t@00000000 @71583479不允许进入DFT模式 @ ",
        "00080208 @ ChipUID0 @ 00000000 @ IOTIDEYZDDD.DDD @ ",
        "0008020C @ ChipUID1 @ 00000000 @ WaferID01-25 @ ",
        "00080210 @ ChipUID2 @ 00000000 @ DieaddressABC.DEF @ ",
        "00080214 @ ChipUID3 @ 00000000 @ 时间ABCD.EF.GH @ ",
        "00080218 @UID_CRC @00000000 @BIT[15:0]为UID的校验值，高低16位取反有效。 @ ",
        "0008021C @JTAG使能 @00000000 @89BC3F51不允许进入JTAG模式 @ ",
        "00080220 @存储容量选择 @00000000 @Remap和OTP2后有效，低16位FLASH_DENSITY，高16位 SRAM_DENSITY，KBytes位单位。 @ ",
        "00080224 @IP使能选择 @00000000 @Remap和OTP2后有效，与IPCKENR寄存器共同使能IP，两者对应位都为1时，IP才能工作。 @ ",
        "00080228 @RC64_TRIM @00000000 @ 其中[6:0]为RCHCR[7:1]RCH_TRIM,[12:8]为RCHCR的[12:7]RC4M_TRIM,高低16位取反有效 @ ",
        "0008022C @RC64实测值 @00000000 @RC64除以16后得到分频值，单位位K @ ",
        "00080230 @RC32实测值 @00000000 @RC32K的实测值，单位为10。 @ ",
        "00080234 @ANACR_TRIM @00000000 @与~ANACR_TRIM配置字取反后改写ANACR寄存器。[29:27]->VCC1_TRIM ；[25:23]->VCC2_TRIM；[22]->LDO18_EN；[21:19]->ANATEST_SEL；[18]->LDO12_LOWPW；[16:15]->LDO33_V33T2；[14:12]->LDO33_TRIM；[11]->LDO33_EN；[7:4]->LDO12_TRIM。 @ ",
        "00080238 @~ANACR_TRIM @00000000 @与ANACR_TRIM配置字取反关系，则ANACR_TRIM有效。 @ ",
        "00080268 @芯片版本信息 @00000000 @[7:0]->芯片大版本（0x20：OWLV4），[15:8]->芯片小版本。高低16位取反有效。 @ ",
        "00080270 @Function CP Flag @00000000 @Function CP测试结果，67899A5A->Good Die，99887766->未进行CP测试。 @ ",
        "0008028C @BOOT初始时钟分频系数 @00000000 @[11:8]->PKIDIV，[7:4]->SYSDIV1，[3:0]->SYSDIV0，高低16位取反有效。 @ ",
 
        "00080290 @补丁函数有效使能 @00000000 @6789A55A函数补丁使能。 @ ",
        "00080294 @函数补丁1地址 @00000000 @FFFFFFFF无效。 @ ",
        "00080298 @函数补丁2地址 @00000000 @FFFFFFFF无效。 @ ",
        "0008029C @函数补丁3地址 @00000000 @FFFFFFFF无效。 @ ",
        "000802A0 @参数补丁有效使能 @00000000 @6789A55A参数补丁使能。 @ ",
        "000802A4 @参数补丁1寄存器地址 @00000000 @FFFFFFFF无效。 @ ",
        "000802A8 @参数补丁1寄存器数值 @00000000 @--。 @ ",
        "000802AC @参数补丁2寄存器地址 @00000000 @FFFFFFFF无效。 @ ",
        "000802B0 @参数补丁2寄存器数值 @00000000 @--。 @ ",
        "000802B4 @NVR Load错误复位使能 @00000000 @NVR硬件预加载错误是否复位系统。 @ ",
        "000802B8 @波特率自适应使能 @00000000 @UART波特率自适应功能使能，高低16位取反有效。 @ ",
        
        "000803FC @NVR2区OTP使能 @00000000 @55AA77EE使能。 @ ",
        "00080400 @安全启动序列 @00000000 @89bc3f51为FLASH启动,其他为BOOT启动 @ ",
        "00080458 @APP_CRC @00000000 @ APP的CRC16结果 @ ",
        "0008045C @APP_LEN@00000000 @ APP的长度 @ ",
        "00080460 @APP_Entrance @00000000 @ APP入口地址 @ ",
        "00080478 @APP_Flag @00000000 @APP有效标志， 6789a55a有效 @ ",
        "0008047C @上电擦除SRAM使能 @00000000 @上电后是否擦除SRAM，高低16位取反有效。低16位指示需要擦除的SRAM长度，单位Kbytes,起始地址SRAM基地址。 @ ",
        "00080480 @读保护标志位 @00000000 @读保护有效标志，决定BOOT的Read_Memory是否有效果，8CE404FE有效 @ ",


        "000805FC @NVR3区OTP使能 @00000000 @55AA77EE使能。 @ ",
        "00080600 @PCROP_EN @00000000 @FLASH的PCROP使能，使能后PCROPA/B只能执行，不能读写擦 @ ",
        "00080604 @PCROP_A @00000000 @PCROP_A的区域定义，单位512Bytes。[7:0]->PCROPA_STRT,[23:16]->PCROPA_END @ ",
        "00080608 @PCROP_B @00000000 @PCROP_B的区域定义，单位512Bytes。[7:0]->PCROPB_STRT,[23:16]->PCROPB_END @ ",
        "00080620 @WRP_EN @00000000 @FLASH的WRP使能，使能后WRPA/B不能擦和写 @ ",
        "00080624 @WRP_A @00000000 @WRP_A的区域定义，单位2KBytes。[5:0]->WRPA_STRT,[21:16]->WRPA_END @ ",
        "00080628 @WRP_B @00000000 @WRP_B的区域定义，单位2KBytes。[5:0]->WRPB_STRT,[21:16]->WRPB_END @ ",
        "00080640 @SEC_SIZE_VALID @00000000 @Secure Memory Size有效使能，89BC3F51有效。当FLASH启动后，且EFC_CTRL寄存器的SEC_PROT位有效时，Secure Memory Area有效。 @ ",
        "00080644 @SEC_SIZE @00000000 @Secure Memory Size大小，单位2KBytes。 @ ",
       
        "000807FC @NVR4区OTP使能 @00000000 @55AA77EE使能。 @ ",
    };



    /// <summary>
    /// Lion_cfg[]
    /// </summary>
    public static string[] Lion_cfg ={   /// Lion_cfg
        "000801FC @ INFO1区OTP使能 @ 00000000 @ NVR1始终不能写 @ @R",

        "00080200 @DFT disable parttern @00000000 @0x71583479不允许进入DFT模式 @71583479",
        "00080204 @Flash_BUS_CRYPT_EN \t@00000000 @0x4B总线加解密使能 @ FFFFFF4B",

        "00080208 @ ChipUID0 @ 00000000 @ IOTIDEYZDDD.DDD @CRCdata ",
        "0008020C @ ChipUID1 @ 00000000 @ WaferID01-25 @CRCdata",
        "00080210 @ ChipUID2 @ 00000000 @ DieaddressABC.DEF @CRCdata ",
        "00080214 @ ChipUID3 @ 00000000 @ 时间ABCD.EF.GH @CRCdata ",
        "00080218 @UID_CRC @00000000 @BIT[15:0]为UID的校验值，高低16位取反有效。 @CRC_Result",
        "0008021C @JTAG使能 @00000000 @0x89BC3F51不允许进入JTAG模式 @ FFFFFFFF",
        "00080220 @存储容量选择 @00000000 @Remap和OTP2后有效，低16位FLASH_DENSITY，高16位 SRAM_DENSITY，KBytes位单位。 @FFFFFFFF",
        "00080228 @RC64_TRIM @00000000 @ 其中[6:0]为RCHCR[7:1]RCH_TRIM,[12:8]为RCHCR的[12:7]RC4M_TRIM,高低16位取反有效 @DataISNOT ",
        "0008022C @RC64实测值 @00000000 @RC64除以16后得到分频值，单位位K @ ",
        "00080230 @RC32实测值 @00000000 @RC32K的实测值，单位为10。 @ ",
        "00080234 @LDO_TRIM @00000000 @与~LDO_TRIM配置字取反后改写TEST_LDOCAL寄存器。[27:24]->LDO18_TRIM ；[20]->LDO18_EN；[14:12]->LPLDO12_TRIM；[11:8]->MLDO12_TRIM；[6:4]->LPBGR_TRIM；[2:1]->VREF_TRIM。 @ ",
        "00080238 @~LDO_TRIM @00000000 @与LDO_TRIM配置字取反关系，则LDO_TRIM有效。 @NOTOF00080234 ",
        "0008023C @RC32K_TRIM @00000000 @其中[5:0]为RC32K_TRIM值(RCC模块STDBY_CTRL[15:10]),高低16位取反有效 @DataISNOT ",
        "00080240 @ADC 1.2V数字码 @00000000 @其中[11:0]记录1.2V的ADC数字码，此时ADC的VREFP为3.0V,高低16位取反有效 @DataISNOT ",
        "00080244 @ADC VREFBI VTRIM @00000000 @其中[4:0]VREFBI为1.5V时VTRIM，[9:5]VREFBI为2.0V时VTRIM,[14:10]VREFBI为2.5V时VTRIM,高低16位取反有效 @DataISNOT ",
        "00080248 @DAC_CAL_OS @00000000 @其中[4:0]为DAC1的校准字DAC1_CAL_OS(OTRIM1)，[9:5]为DAC2的校准字DAC2_CAL_OS(OTRIM1),高低16位取反有效 @DataISNOT ",
        "0008024C @OPA1_CAL_OSP/N @00000000 @其中[4:0]为OPA1的校准字TRIM_OSN，[9:5]为OPA1的校准字TRIM_OSP,高低16位取反有效 @DataISNOT ",
        "00080250 @OPA2_CAL_OSP/N @00000000 @其中[4:0]为OPA2的校准字TRIM_OSN，[9:5]为OPA2的校准字TRIM_OSP,高低16位取反有效 @DataISNOT ",
        "00080254 @OPA3_CAL_OSP/N @00000000 @其中[4:0]为OPA3的校准字TRIM_OSN，[9:5]为OPA3的校准字TRIM_OSP,高低16位取反有效 @DataISNOT ",
        "00080268 @芯片版本信息 @00000000 @[7:0]->芯片大版本（0x50：Lion），[15:8]->芯片小版本。高低16位取反有效。 @ FFCF0030",
        "00080270 @Function CP Flag @00000000 @Function CP测试结果，ea55aa55->Good Die，99887766->未进行CP测试。 @ ",
        "0008028C @BOOT初始时钟分频系数 @00000000 @[11:8]->PCLKDIV，[7:4]->SYSDIV1，[3:0]->SYSDIV0，高低16位取反有效。 @ FFFFFFFF",

        "00080290 @补丁函数有效使能 @00000000 @0x6789A55A函数补丁使能。 @ ",
        "00080294 @函数补丁1寄存器地址 @00000000 @0xFFFFFFFF无效。 @ ",
        "00080298 @参数补丁1寄存器数值 @00000000 @--。 @ ",
        "0008029C @函数补丁2寄存器地址 @00000000 @0xFFFFFFFF无效。 @ ",
        "000802A0 @参数补丁2寄存器数值 @00000000 @--。 @ ",
        "000802A4 @函数补丁3寄存器地址 @00000000 @0xFFFFFFFF无效。 @ ",
        "000802A8 @参数补丁3寄存器数值 @00000000 @--。 @ ",
        "000802AC @函数补丁4寄存器地址 @00000000 @0xFFFFFFFF无效。 @ ",
        "000802B0 @参数补丁4寄存器数值 @00000000 @--。 @ ",
        "000802B4 @NVR Load错误复位使能 @00000000 @NVR硬件预加载错误是否复位系统,高低16位取反有效。 @DataISNOT ",
        "000802B8 @波特率自适应使能 @00000000 @UART波特率自适应功能使能，高低16位取反有效。 @DataISNOT ",
        "000802BC @USBBOOT使能 @00000000 @0x73568CA9,支持USB BOOT @ 73568CA9",
        "000802C4 @CP3 FLASH CP @00000000 @0x99887766, CP3进行Flash测试（读写测试） @ 99887766",
        "000802d0 @芯片型号字高四位 @00000000 @芯片型号ACM32以外的高四位ASCII码16进制 @",
        "000802d4 @芯片型号字低四位 @00000000 @芯片型号ACM32以外的低四位ASCII码16进制 @",
        
        "00080300 @IP使能选择1 @00000000 @remap和OTP2_EN后生效。与系统寄存器的IPCKENR1共同使能IP @ ",
        "00080304 @IP使能选择2 @00000000 @remap和OTP2_EN后生效。与系统寄存器的IPCKENR2共同使能IP @ ",
        "00080308 @ROM JTAG DISABLE @00000000 @0xabcd5678，禁止JTAG/SWD读取ROM内容 @ ABCD5678",
        "0008030C @IP使能选择3 @00000000 @remap和OTP2_EN后生效。与系统寄存器的IPCKENR3共同使能IP @ ",
        
        "00080380 @FLASH TRIM0 LOW @00000000 @[15:0]:EFC_TRIM0[15:0], 高低16位取反有效。@DataISNOT ",
        "00080384 @FLASH TRIM0 HIGH @00000000 @[15:0]:EFC_TRIM0[31:16], 高低16位取反有效。@DataISNOT ",
        "00080388 @FLASH TRIM1 LOW @00000000 @[15:0]:EFC_TRIM1[15:0], 高低16位取反有效。@DataISNOT ",
        "0008038C @FLASH TRIM1 HIGH @00000000 @[15:0]:EFC_TRIM1[31:16], 高低16位取反有效。@DataISNOT ",
        "00080390 @FLASH TRIM2 LOW @00000000 @[15:0]:EFC_TRIM2[15:0], 高低16位取反有效。@DataISNOT ",
        "00080394 @FLASH TRIM2 HIGH @00000000 @[15:0]:EFC_TRIM2[31:16], 高低16位取反有效。@DataISNOT ",

        "000803FC @NVR2区OTP使能 @00000000 @0x55AA77EE使能。 @ 55AA77EE",  
        "00080400 @安全启动序列 @00000000 @0x89bc3f51为FLASH启动,其他为BOOT启动 @ ",

        "0008041C @JTAG disable pattern @00000000 @ 0x89bc3f51，不允许进入JTAG模式 @ ",

        "00080458 @CRC16 Result @00000000 @ 由Boot写入，存放COS code CRC16结果 @ ",
        "0008045C @Code Length @00000000 @由Boot写入，存放COScode 总长度 @ ",
        "00080460 @Code Entrance @00000000 @ 由Boot写入，存放COScode的起始地址 @ ",
        "00080478 @APP有效 @00000000 @APP下载完成标志，0x6789a55a，标志有效 @ ",
        "0008047C @上电擦除SRAM使能 @00000000 @上电后是否擦除SRAM。低16位指示需要擦除的SRAM长度，单位Kbytes,起始地址SRAM基地址。高低16位取反有效。 @ ",
        "00080484 @PCROP降级标志 @00000000 @FFFC0003降级时擦除保护区，FFFB0004全擦 @ ",
        "00080488 @RDP1降级标志 @00000000 @高低16bit取反有效 @ ",


        "000805FC @NVR3区OTP使能 @00000000 @55AA77EE使能。 @ ",
        "00080600 @PCROP_EN @00000000 @FLASH的PCROP使能，使能后PCROPA/B只能执行，不能读写擦 @ ",
        "00080604 @PCROP areaA @00000000 @PCROP_A的区域定义，单位512Bytes。[7:0]->PCROPA_STRT,[23:16]->PCROPA_END @ ",
        "00080608 @PCROP areaB @00000000 @PCROP_B的区域定义，单位512Bytes。[7:0]->PCROPB_STRT,[23:16]->PCROPB_END @ ",
        "00080620 @WRP_EN @00000000 @FLASH的WRP使能，使能后WRPA/B不能擦和写 @ ",
        "00080624 @WRP areaA @00000000 @WRP_A的区域定义，单位2KBytes。[5:0]->WRPA_STRT,[21:16]->WRPA_END @ ",
        "00080628 @WRP areaB @00000000 @WRP_B的区域定义，单位2KBytes。[5:0]->WRPB_STRT,[21:16]->WRPB_END @ ",
        "00080640 @SEC_SIZE_VALID @00000000 @Secure Memory Size有效使能，89BC3F51有效。当FLASH启动后，且EFC_CTRL寄存器的SEC_PROT位有效时，Secure Memory Area有效。 @ ",
        "00080644 @SEC_SIZE @00000000 @Secure Memory Size大小，单位2KBytes。 @ ",
        "00080660 @RDP1_EN @00000000 @0x89bc3f51，RDP功能使能 @ ",

        "00080680 @补丁函数有效使能 @00000000 @0x6789a55a 函数补丁使能 @ ",
        "00080684 @补丁函数1地址 @00000000 @函数补丁1的地址，0xFFFFFFFF无效 @ ",
        "00080688 @补丁函数2地址 @00000000 @函数补丁2的地址，0xFFFFFFFF无效 @ ",
        "0008068C @补丁函数3地址 @00000000 @函数补丁3的地址，0xFFFFFFFF无效 @ ",

        "000807FC @NVR4区OTP使能 @00000000 @55AA77EE使能。 @ ",
    };



    /// <summary>
    ///  Cheetah_cfg[]
    /// </summary>
    public static string[] Cheetah_cfg ={   /// Cheetah_cfg
        "000800FC @ INFO1区OTP使能 @ 00000000 @ NVR1始终不能写 @ @R",
        "00080100 @ Flash的Configuration标志 @ FFFFFFFF @ 0xF0A55A0F，CBDx有效 @ @R",
        "00080114 @ Flash的CP标志 @ FFFFFFFF @ 0x5A0FF0A5，Good die @5A0FF0A5 @R",
        "000801C0 @ RR0 @ FFFFFFFF @ 主区坏块page地址，需要RDN0替换的page,0x00000000~0x000000FF有效页 @ @R",
        "000801C4 @ RR1 @ FFFFFFFF @ 主区坏块page地址，需要RDN1替换的page,0x00000000~0x000000FF有效页 @ @R",
        "000801C8 @ RR2 @ FFFFFFFF @ 主区坏块page地址，需要RDN2替换的page,0x00000000~0x000000FF有效页 @ @R",
        "000801CC @ RR3 @ FFFFFFFF @ 主区坏块page地址，需要RDN3替换的page,0x00000000~0x000000FF有效页 @ @R",
        "000801E0 @ CBD0 @ FFFFFFFF @ Flash Configuration Data0 @ @R",
        "000801E4 @ CBD1 @ FFFFFFFF @ Flash Configuration Data1 @ @R",
        "000801E8 @ CBD2 @ FFFFFFFF @ Flash Configuration Data2 @ @R",
        "000801EC @ CBD3 @ FFFFFFFF @ Flash Configuration Data3 @ @R",
        "000801F0 @ CBD4 @ FFFFFFFF @ Flash Configuration Data4 @ @R",
        "000801F4 @ CBD5 @ FFFFFFFF @ Flash Configuration Data5 @ @R",
        "000801F8 @ CBD6 @ FFFFFFFF @ Flash Configuration Data6 @ @R",
        "000801FC @ CBD7 @ FFFFFFFF @ Flash Configuration Data7 @ @R",
 
        "00080200 @DFT disable parttern \t@00000000 @0x71583479不允许进入DFT模式 @71583479",
        "00080204 @Flash_BUS_CRYPT_EN \t@00000000 @0x4B总线加解密使能 @ FFFFFF4B",

        "00080208 @ ChipUID0 @ 00000000 @ IOTIDEYZDDD.DDD @CRCdata ",
        "0008020C @ ChipUID1 @ 00000000 @ WaferID01-25 @CRCdata",
        "00080210 @ ChipUID2 @ 00000000 @ DieaddressABC.DEF @CRCdata ",
        "00080214 @ ChipUID3 @ 00000000 @ 时间ABCD.EF.GH @CRCdata ",
        "00080218 @UID_CRC @00000000 @BIT[15:0]为UID的校验值，高低16位取反有效。 @CRC_Result",
        "0008021C @JTAG使能 @00000000 @0x89BC3F51不允许进入JTAG模式 @ FFFFFFFF",
        "00080220 @存储容量选择 @00000000 @Remap和OTP2后有效，低16位FLASH_DENSITY，高16位 SRAM_DENSITY，KBytes位单位。 @FFFFFFFF",
        "00080228 @RC64_TRIM @00000000 @ 其中[6:0]为RCHCR[7:1]RCH_TRIM,[12:8]为RCHCR的[12:7]RC4M_TRIM,高低16位取反有效 @DataISNOT ",
        "0008022C @RC64实测值 @00000000 @RC64除以16后得到分频值，单位位K @ ",
        "00080230 @RC32实测值 @00000000 @RC32K的实测值，单位为10。 @ ",
        "00080234 @ANACR_TRIM @00000000 @与~ANACR_TRIM配置字取反后改写ANACR寄存器。[29:27]->VCC1_TRIM ；[25:23]->VCC2_TRIM；[22]->LDO18_EN；[21:19]->ANATEST_SEL；[18]->LDO12_LOWPW；[16:15]->LDO33_V33T2；[14:12]->LDO33_TRIM；[11]->LDO33_EN；[7:4]->LDO12_TRIM。 @ ",
        "00080238 @~ANACR_TRIM @00000000 @与ANACR_TRIM配置字取反关系，则ANACR_TRIM有效。 @NOTOF00080234 ",
        "0008023C @RPMU_ANACR @00000000 @其中[5:0]为RC32K_TRIM值,[8:6]为LPBGR_TRIM值(RPMU_ANACR[22:20]),高低16位取反有效 @DataISNOT ",
        "00080240 @ADC 1.2V数字码 @00000000 @其中[11:0]记录1.2V的ADC数字码，此时ADC的VREFP为3.0V,高低16位取反有效 @DataISNOT ",
        "00080244 @ADC VREFBI VTRIM @00000000 @其中[4:0]VREFBI为1.5V是VTRIM，[9:5]VREFBI为2.0V是VTRIM,[14:10]VREFBI为2.5V是VTRIM,高低16位取反有效 @DataISNOT ",
        "00080248 @DAC_CAL_OS @00000000 @其中[4:0]为DAC1的校准字DAC1_CAL_OS(OTRIM1)，[9:5]为DAC2的校准字DAC2_CAL_OS(OTRIM1),高低16位取反有效 @DataISNOT ",
        "0008024C @OPA1_CAL_OSP/N @00000000 @其中[4:0]为OPA1的校准字TRIM_OSP，[9:5]为OPA1的校准字TRIM_OSN,高低16位取反有效 @DataISNOT ",
        "00080250 @OPA2_CAL_OSP/N @00000000 @其中[4:0]为OPA2的校准字TRIM_OSP，[9:5]为OPA2的校准字TRIM_OSN,高低16位取反有效 @DataISNOT ",
        "00080254 @OPA3_CAL_OSP/N @00000000 @其中[4:0]为OPA3的校准字TRIM_OSP，[9:5]为OPA3的校准字TRIM_OSN,高低16位取反有效 @DataISNOT ",
        "00080268 @芯片版本信息 @00000000 @[7:0]->芯片大版本（0x20：OWLV4），[15:8]->芯片小版本。高低16位取反有效。 @ FFCF0030",
        "00080270 @Function CP Flag @00000000 @Function CP测试结果，67899A5A->Good Die，99887766->未进行CP测试。 @ ",
        "0008028C @BOOT初始时钟分频系数 @00000000 @[11:8]->PKIDIV，[7:4]->SYSDIV1，[3:0]->SYSDIV0，高低16位取反有效。 @ FFFFFFFF",

        "00080290 @补丁函数有效使能 @00000000 @0x6789A55A函数补丁使能。 @ ",
        "00080294 @函数补丁1寄存器地址 @00000000 @0xFFFFFFFF无效。 @ ",
        "00080298 @参数补丁1寄存器数值 @00000000 @--。 @ ",
        "0008029C @函数补丁2寄存器地址 @00000000 @0xFFFFFFFF无效。 @ ",
        "000802A0 @参数补丁2寄存器数值 @00000000 @--。 @ ",
        "000802A4 @函数补丁3寄存器地址 @00000000 @0xFFFFFFFF无效。 @ ",
        "000802A8 @参数补丁3寄存器数值 @00000000 @--。 @ ",
        "000802AC @函数补丁4寄存器地址 @00000000 @0xFFFFFFFF无效。 @ ",
        "000802B0 @参数补丁4寄存器数值 @00000000 @--。 @ ",
        "000802B4 @NVR Load错误复位使能 @00000000 @NVR硬件预加载错误是否复位系统。 @ ",
        "000802B8 @波特率自适应使能 @00000000 @UART波特率自适应功能使能，高低16位取反有效。 @",
        "000802BC @USBBOOT使能 @00000000 @0x73568CA9,支持USB BOOT @ 73568CA9",
        "000802d0 @芯片型号字高四位 @00000000 @芯片型号ACM32F以外的高四位ASCII码16进制 @",
        "000802d4 @芯片型号字低四位 @00000000 @芯片型号ACM32F以外的低四位ASCII码16进制 @",

        "00080300 @IP使能选择1 @00000000 @remap和OTP2_EN后生效。与系统寄存器的IPCKENR1共同使能IP @IP1",
        "00080304 @IP使能选择2 @00000000 @remap和OTP2_EN后生效。与系统寄存器的IPCKENR1共同使能IP.只对[15:8]有效，[7:0]无效一直为1 @ FFFFFFFF",
        "00080308 @ROM JTAG DISABLE @00000000 @0xabcd5678，禁止JTAG/SWD读取ROM内容 @ ABCD5678",

        "000803FC @NVR2区OTP使能 @00000000 @0x55AA77EE使能。 @ 55AA77EE",
        "00080400 @安全启动序列 @00000000 @0x89bc3f51为FLASH启动,其他为BOOT启动 @ ",

        "0008041C @JTAG disable pattern @00000000 @ 0x89bc3f51，不允许进入JTAG模式 @ ",

        "00080458 @CRC16 Result @00000000 @ 由Boot写入，存放COS code CRC16结果 @ ",
        "0008045C @Code Length @00000000 @由Boot写入，存放COScode 总长度 @ ",
        "00080460 @Code Entrance @00000000 @ 由Boot写入，存放COScode的起始地址 @ ",
        "00080478 @APP有效 @00000000 @APP下载完成标志，0x6789a55a，标志有效 @ ",
        "0008047C @上电擦除SRAM使能 @00000000 @上电后是否擦除SRAM，高低16位取反有效。低16位指示需要擦除的SRAM长度，单位Kbytes,起始地址SRAM基地址。 @ ",
        "00080480 @读保护标志位 @00000000 @读保护有效标志，决定BOOT的Read_Memory是否有效果，8CE404FE有效 @ ",
        "00080484 @PCROP降级标志1 @00000000 @FFFC0003-A/B区降级 @ ",
        "00080488 @PCROP降级标志2 @00000000 @0x89BC3F51有效 @ ",

        "000805FC @NVR3区OTP使能 @00000000 @0x55AA77EE使能。 @ ",
        "00080600 @PCROP_EN @00000000 @FLASH的PCROP使能，使能后PCROPA/B只能执行，不能读写擦 @ ",
        "00080604 @PCROP areaA @00000000 @PCROP_A的区域定义，单位512Bytes。[7:0]->PCROPA_STRT,[23:16]->PCROPA_END @ ",
        "00080608 @PCROP areaB @00000000 @PCROP_B的区域定义，单位512Bytes。[7:0]->PCROPB_STRT,[23:16]->PCROPB_END @ ",
        "00080620 @WRP_EN @00000000 @FLASH的WRP使能，使能后WRPA/B不能擦和写 @ ",
        "00080624 @WRP areaA @00000000 @WRP_A的区域定义，单位2KBytes。[5:0]->WRPA_STRT,[21:16]->WRPA_END @ ",
        "00080628 @WRP areaB @00000000 @WRP_B的区域定义，单位2KBytes。[5:0]->WRPB_STRT,[21:16]->WRPB_END @ ",
        "00080640 @SEC_SIZE_VALID @00000000 @Secure Memory Size有效使能，89BC3F51有效。当FLASH启动后，且EFC_CTRL寄存器的SEC_PROT位有效时，Secure Memory Area有效。 @ ",
        "00080644 @SEC_SIZE @00000000 @Secure Memory Size大小，单位2KBytes。 @ ",

        "00080680 @补丁函数有效使能 @00000000 @0x6789a55a 函数补丁使能 @ ",
        "00080684 @补丁函数1地址 @00000000 @函数补丁1的地址，0xFFFFFFFF无效 @ ",
        "00080688 @补丁函数2地址 @00000000 @函数补丁2的地址，0xFFFFFFFF无效 @ ",
        "0008068C @补丁函数3地址 @00000000 @函数补丁3的地址，0xFFFFFFFF无效 @ ",

        "000807FC @NVR4区OTP使能 @00000000 @55AA77EE使能。 @ ",
    };

    /// <summary>
    /// Tigger_cfg[]
    /// </summary>
    public static string[] Tigger_cfg ={   /// Tigger_cfg
        "000800FC @ INFO1区OTP使能 @ 00000000 @ NVR1始终不能写 @ @R",
        "00080100 @ Flash的Configuration标志 @ FFFFFFFF @ 0xF0A55A0F，CBDx有效 @ @R",
        "00080114 @ Flash的CP标志 @ FFFFFFFF @ 0x5A0FF0A5，Good die @ @R",
        "000801C0 @ RR0 @ FFFFFFFF @ 主区坏块page地址，需要RDN0替换的page,0x00000000~0x000000FF有效页 @ @R",
        "000801C4 @ RR1 @ FFFFFFFF @ 主区坏块page地址，需要RDN1替换的page,0x00000000~0x000000FF有效页 @ @R",
        "000801C8 @ RR2 @ FFFFFFFF @ 主区坏块page地址，需要RDN2替换的page,0x00000000~0x000000FF有效页 @ @R",
        "000801CC @ RR3 @ FFFFFFFF @ 主区坏块page地址，需要RDN3替换的page,0x00000000~0x000000FF有效页 @ @R",
        "000801E0 @ CBD0 @ FFFFFFFF @ Flash Configuration Data0 @ @R",
        "000801E4 @ CBD1 @ FFFFFFFF @ Flash Configuration Data1 @ @R",
        "000801E8 @ CBD2 @ FFFFFFFF @ Flash Configuration Data2 @ @R",
        "000801EC @ CBD3 @ FFFFFFFF @ Flash Configuration Data3 @ @R",
        "000801F0 @ CBD4 @ FFFFFFFF @ Flash Configuration Data4 @ @R",
        "000801F4 @ CBD5 @ FFFFFFFF @ Flash Configuration Data5 @ @R",
        "000801F8 @ CBD6 @ FFFFFFFF @ Flash Configuration Data6 @ @R",
        "000801FC @ CBD7 @ FFFFFFFF @ Flash Configuration Data7 @ @R",

        "00080200 @DFT disable parttern \t@00000000 @0x71583479不允许进入DFT模式 @71583479",
        "00080204 @Flash_BUS_CRYPT_EN\t@00000000 @Flash数据加解密使能 0x4B总线加解密使能 @FFFFFF4B",

        "00080208 @ ChipUID0 @ 00000000 @ IOTIDEYZDDD.DDD @CRCdata",
        "0008020C @ ChipUID1 @ 00000000 @ WaferID01-25 @CRCdata",
        "00080210 @ ChipUID2 @ 00000000 @ DieaddressABC.DEF @CRCdata",
        "00080214 @ ChipUID3 @ 00000000 @ 时间ABCD.EF.GH @CRCdata",
        "00080218 @UID_CRC @00000000 @BIT[15:0]为UID的校验值，高低16位取反有效。 @CRC_Result",
        "0008021C @JTAG使能 @00000000 @0x89BC3F51不允许进入JTAG模式 @",
        "00080220 @存储容量选择 @00000000 @Remap和OTP2后有效，低16位FLASH_DENSITY，高16位 SRAM_DENSITY，KBytes位单位。 @",
        "00080228 @RC64_TRIM @00000000 @ 其中[6:0]为RCHCR[7:1]RCH_TRIM,[12:8]为RCHCR的[12:7]RC4M_TRIM,高低16位取反有效 @DataISNOT",
        "0008022C @RC64实测值 @00000000 @RC64除以16后得到分频值，单位位K @",
        "00080230 @RC32实测值 @00000000 @RC32K的实测值，单位为10。 @",
        "00080234 @ANACR_TRIM @00000000 @与~ANACR_TRIM配置字取反后改写ANACR寄存器。[29:27]->VCC1_TRIM ；[25:23]->VCC2_TRIM；[22]->LDO18_EN；[21:19]->ANATEST_SEL；[18]->LDO12_LOWPW；[16:15]->LDO33_V33T2；[14:12]->LDO33_TRIM；[11]->LDO33_EN；[7:4]->LDO12_TRIM。 @",
        "00080238 @~ANACR_TRIM @00000000 @与ANACR_TRIM配置字取反关系，则ANACR_TRIM有效。 @NOTOF00080234",
        "0008023C @RPMU_ANACR @00000000 @其中[5:0]为RC32K_TRIM值,[8:6]为LPBGR_TRIM值(RPMU_ANACR[22:20]),高低16位取反有效 @DataISNOT",
        "00080240 @ADC 1.2V数字码 @00000000 @ADC模块1.2V的数字码@DataISNOT",
        "00080244 @ADC VREFBI VTRIM @00000000 @ADC模块VREFBI的VTRIM值[4:0]@DataISNOT",
        "0008024c @OPA1_CAL_OSH/L @00000000 @OPA1的校准字@DataISNOT",
        "00080250 @OPA2_CAL_OSH/L @00000000 @OPA2的校准字@DataISNOT",
        "00080254 @OPA3_CAL_OSH/L @00000000 @OPA3的校准字@DataISNOT",
        "00080268 @芯片版本信息 @00000000 @[7:0]->芯片大版本（0x20：OWLV4），[15:8]->芯片小版本。高低16位取反有效。 @FFDE0021",
        "00080270 @Function CP Flag @00000000 @Function CP测试结果，67899A5A->Good Die，99887766->未进行CP测试。 @",
        "0008028C @BOOT初始时钟分频系数 @00000000 @[11:8]->PKIDIV，[7:4]->SYSDIV1，[3:0]->SYSDIV0，高低16位取反有效。 @",
        "00080290 @补丁函数有效使能 @00000000 @0x6789A55A函数补丁使能。 @",
        "00080294 @函数补丁1寄存器地址 @00000000 @0xFFFFFFFF无效。 @",
        "00080298 @参数补丁1寄存器数值 @00000000 @--。 @",
        "0008029C @函数补丁2寄存器地址 @00000000 @0xFFFFFFFF无效。 @",
        "000802A0 @参数补丁2寄存器数值 @00000000 @--。 @",
        "000802A4 @函数补丁3寄存器地址 @00000000 @0xFFFFFFFF无效。 @",
        "000802A8 @参数补丁3寄存器数值 @00000000 @--。 @",
        "000802AC @函数补丁4寄存器地址 @00000000 @0xFFFFFFFF无效。 @",
        "000802B0 @参数补丁4寄存器数值 @00000000 @--。 @",
        "000802B4 @NVR Load错误复位使能 @00000000 @NVR硬件预加载错误是否复位系统 高低16位取反有效。 @",
        "000802B8 @波特率自适应使能 @00000000 @UART波特率自适应功能使能，高低16位取反有效 @",
        "000802C0 @flash Config不等待 @00000000 @0x6789a55a，不需要等待10us，只有最后一次等待 @",
        "000802C4 @empty check @00000000 @高低16bit取反：使能empty check @",
        "000802d0 @芯片型号字高四位 @00000000 @芯片型号ACM32F以外的高四位ASCII码16进制 @",
        "000802d4 @芯片型号字低四位 @00000000 @芯片型号ACM32F以外的低四位ASCII码16进制 @",            
        "00080300 @IP使能选择 @00000000 @remap和OTP2_EN后生效。与系统寄存器的IPCKENR共同使能IP @IP1",
        "00080308 @ROM JTAG DISABLE @00000000 @0xabcd5678，禁止JTAG/SWD读取ROM内容 @",
        "000803FC @NVR2区OTP使能 @00000000 @0x55AA77EE使能。 @55AA77EE",            
        "00080400 @安全启动序列 @00000000 @0x89bc3f51为FLASH启动,其他为BOOT启动 @",   
        "0008041C @JTAG disable pattern @00000000 @ 0x89bc3f51，不允许进入JTAG模式 @",            
        "00080458 @CRC16 Result @00000000 @ 由Boot写入，存放COS code CRC16结果 @",
        "0008045C @Code Length @00000000 @由Boot写入，存放COScode 总长度 @",
        "00080460 @Code Entrance @00000000 @ 由Boot写入，存放COScode的起始地址 @",
        "00080478 @APP有效 @00000000 @APP下载完成标志，0x6789a55a，标志有效 @",
        "0008047C @上电擦除SRAM使能 @00000000 @上电后是否擦除SRAM，高低16位取反有效。低16位指示需要擦除的SRAM长度，单位Kbytes,起始地址SRAM基地址。 @",
        "00080480 @读保护标志位 @00000000 @读保护有效标志，决定BOOT的Read_Memory是否有效果，8CE404FE有效 @",
        "00080484 @PCROP降级标志1 @00000000 @FFFC0003-A/B区降级 @ ",
        "00080488 @PCROP降级标志2 @00000000 @0x89BC3F51有效 @ ",

        "000805FC @NVR3区OTP使能 @00000000 @0x55AA77EE使能。 @",
        "00080600 @PCROP_EN @00000000 @FLASH的PCROP使能，使能后PCROPA/B只能执行，不能读写擦 @",
        "00080604 @PCROP areaA @00000000 @PCROP_A的区域定义，单位512Bytes。[7:0]->PCROPA_STRT,[23:16]->PCROPA_END @",
        "00080608 @PCROP areaB @00000000 @PCROP_B的区域定义，单位512Bytes。[7:0]->PCROPB_STRT,[23:16]->PCROPB_END @",
        "00080620 @WRP_EN @00000000 @FLASH的WRP使能，使能后WRPA/B不能擦和写 @",
        "00080624 @WRP areaA @00000000 @WRP_A的区域定义，单位2KBytes。[5:0]->WRPA_STRT,[21:16]->WRPA_END @",
        "00080628 @WRP areaB @00000000 @WRP_B的区域定义，单位2KBytes。[5:0]->WRPB_STRT,[21:16]->WRPB_END @",
        "00080640 @SEC_SIZE_VALID @00000000 @Secure Memory Size有效使能，89BC3F51有效。当FLASH启动后，且EFC_CTRL寄存器的SEC_PROT位有效时，Secure Memory Area有效。 @",
        "00080644 @SEC_SIZE @00000000 @Secure Memory Size大小，单位2KBytes。 @",

        "00080680 @补丁函数有效使能 @00000000 @0x6789a55a 函数补丁使能 @",
        "00080684 @补丁函数1地址 @00000000 @函数补丁1的地址，0xFFFFFFFF无效 @",
        "00080688 @补丁函数2地址 @00000000 @函数补丁2的地址，0xFFFFFFFF无效 @",
        "0008068C @补丁函数3地址 @00000000 @函数补丁3的地址，0xFFFFFFFF无效 @",

        "000807FC @NVR4区OTP使能 @00000000 @55AA77EE使能。 @",
    };

    /// <summary>
    /// ACX200T_cfg[]
    /// </summary>
    public static string[] ACX200T_cfg ={   /// ACX200T_cfg
        "10080000 @ REMAP @ 00000000 @ 0x89bc3f51为flash启动 @ ",

        "10080004 @ DFT_ENABLE @ FFFFFFFF @ 0xB63AF898允许进入DFT模式  @  ",
        "10080048 @ 口令设置0 @ FFFFFFFF @ 32位口令设置0  @  ",
        "1008004c @ 口令设置1 @ FFFFFFFF @ 32位口令设置1  @ ",
        "10080050 @ 口令设置0取反 @ FFFFFFFF @ 当口令设置0和口令设置0取反不匹配时：BOOT口令0默认为0x38313230 匹配时：BOOT口令0更新为口令设置0 @ ",
        "10080054 @ 口令设置0取反 @ FFFFFFFF @ 当口令设置1和口令设置1取反不匹配时：BOOT口令0默认为0x37303637 匹配时：BOOT口令0更新为口令设置1  @ ",
        "10080058 @ CRC16 Result @ FFFFFFFF @ CRC16 Result @ ",
        "1008005c @ Code Length @ FFFFFFFF @ 由Boot写入，存放COScode 总长度 @ ",
        "10080060 @ Code Entrance @ FFFFFFFF @ 由Boot写入，存放COScode的起始地址 @ ",
        "1008006c @ 口令错误次数 @ FFFFFFFF @[31:16]:口令错误允许次数[15:0]:口令错误当前次数，口令正确清零@ ",
        "10080070 @ 口令错误次数限制使能 @ FFFFFFFF @ 0x6789a55a，口令错误限制使能 @ ",
        "10080074 @ 全擦使能标志 \t@00000000 @ 0x6789a55a，全擦使能 @ ",
        "10080078 @ APP有效\u3000 @ 00000000 @ 0x6789a55a，标志有效 @ ",
        "1008007C @ 安全下载配置 @ 00000000 @ 控制安全下载功能，高低16比特为取反关系有效 [15:0]: 安全下载配置值 @ ",
        "10080080 @ SM3 hash值 @ 00000000 @ 由Boot写入，存放COS code SM3哈希结果@ ",
        "10080084 @ SM3 hash值 @ 00000000 @ 由Boot写入，存放COS code SM3哈希结果@ ",
        "10080088 @ SM3 hash值 @ 00000000 @ 由Boot写入，存放COS code SM3哈希结果@ ",
        "1008008c @ SM3 hash值 @ 00000000 @ 由Boot写入，存放COS code SM3哈希结果@ ",
        "10080090 @ SM3 hash值 @ 00000000 @ 由Boot写入，存放COS code SM3哈希结果@ ",
        "10080094 @ SM3 hash值 @ 00000000 @ 由Boot写入，存放COS code SM3哈希结果@ ",
        "10080098 @ SM3 hash值 @ 00000000 @ 由Boot写入，存放COS code SM3哈希结果@ ",
        "1008009c @ SM3 hash值 @ 00000000 @ 由Boot写入，存放COS code SM3哈希结果@ ",
        "100800a0 @ 签名值（R,S) @ 00000000 @ 由Boot写入，存放COS code SM2签名结果@ ",

        "100801FC @ INFO1区OTP使能 @ 00000000 @ NVR1始终不能写 @ ",

        "10080200 @DFT_ENABLE \t@00000000 @71583479不允许进入DFT模式 @ ",
        "10080204 @Flash_BUS_CRYPT_EN\t@00000000 @Flash数据加解密使能 0x4B总线加解密使能 @",
        
        "10080208 @ ChipUID0 @ 00000000 @ IOTIDEYZDDD.DDD @ CRCdata",
        "1008020C @ ChipUID1 @ 00000000 @ WaferID01-25 @CRCdata ",
        "10080210 @ ChipUID2 @ 00000000 @ DieaddressABC.DEF @CRCdata ",
        "10080214 @ ChipUID3 @ 00000000 @ 时间ABCD.EF.GH @CRCdata ",
        
        "10080218 @UID_CRC @00000000 @BIT[15:0]为UID的校验值，高低16位取反有效。 @ CRC_Result",
        "1008021C @JTAG使能 @00000000 @89BC3F51不允许进入JTAG模式 @ ",
        "10080220 @存储容量选择 @00000000 @Remap和OTP2后有效，低16位FLASH_DENSITY，高16位 SRAM_DENSITY，KBytes位单位。 @ ",
        "10080224 @IP使能选择 @00000000 @Remap和OTP2后有效，与IPCKENR寄存器共同使能IP，两者对应位都为1时，IP才能工作。 @ ",
        
        "10080228 @RC48_TRIM @00000000 @ 其中[6:0]为RCHCR[7:1]RCH_TRIM,[12:8]为RCHCR的[12:7]RC4M_TRIM,高低16位取反有效 @DataISNOT ",
        "1008022C @RC48实测值 @00000000 @RC64除以16后得到分频值，单位位K @ ",
        "10080230 @RC32实测值 @00000000 @RC32K的实测值，单位为10。 @ ",
        
        "10080234 @LDO_TRIM @00000000 @LDO_TRIM位 @ ",
        "10080238 @~LDO_TRIM取反 @00000000 @LDO_TRIM位取反值 @ ",
        "10080264 @32位全1解密后值@00000000 @cp1/2加密使能后，读取地址0x70000000(一个全1的字)后写入@ ",
        "10080268 @芯片版本信息 @00000000 @[7:0]->芯片大版本（0x20：OWLV4），[15:8]->芯片小版本。高低16位取反有效。 @ ",
        "10080270 @Function CP Flag @00000000 @Function CP测试结果，67899A5A->Good Die，99887766->未进行CP测试。 @ ",
        "10080274 @NVR1_CRYPT_EN @00000000 @0x71583479，NVR1加密。@ ",
        "10080278 @KEY_RAND1@00000000 @CP3写入0xB2C7AE69 用于产生Flash密钥。@ ",
        "1008027c @KEY_RAND2@00000000 @CP3写入0xF2FCB058 用于产生Flash密钥。@ ",
        
        "100802A8 @EMERGENCY_DIS @00000000 @0x89bc3f51 紧急指令关闭。 @ ",
        "100802AC @PRIVATE_DIS @00000000  @ 0x89bc3f51 私有指令关闭 @ ",
        "100802B0 @PATCH_EN @00000000 @0x89bc3f51 打开补丁功能 @ ",
        "100802B4 @PATCH_ENTRY_ADDR  @00000000 @BOOT补丁入口地址 @ ",
        "100802B8 @NVR_CHECK_RST @00000000 @NVR Load检测复位,NVR硬件预读校验功能是否触发复位 @ ",
        
        "10080380 @Flash的TRIM0_LOW @00000000 @CP测试写入，软件读出后匹配后设置Flash的EFC_TRIM0（0x10100028）的低16位。 @ ",
        "10080384 @Flash的TRIM0_HIGH @00000000 @CP测试写入，软件读出后匹配后设置Flash的EFC_TRIM0（0x10100028）的H 16位。 @ ",
        "10080388 @Flash的TRIM1_LOW @00000000 @CP测试写入，软件读出后匹配后设置Flash的EFC_TRIM1（0x10100028）的L 16位。 @ ",
        "1008038c @Flash的TRIM1_HIGH @00000000 @CP测试写入，软件读出后匹配后设置Flash的EFC_TRIM1（0x10100028）的H 16位。 @ ",
        
        "10080390 @Flash的TRIM2_LOW @00000000 @CP测试写入，软件读出后匹配后设置Flash的EFC_TRIM2（0x10100028）的L 16位。 @ ",
        "10080394 @Flash的TRIM2_HIGH @00000000 @CP测试写入，软件读出后匹配后设置Flash的EFC_TRIM2（0x10100028）的H 16位。 @ ",
        
        "100803FC @NVR2区OTP使能 @00000000 @55AA77EE使能。 @55AA77EE ",
    };




    /// <summary>
    /// Packaged型号和对应Package类型
    /// </summary>
    public static List<String> list_Lion = new List<string>
    {
        "",
        /*01*/ "ACM32G103KBU6",
        /*02*/ "ACM32G103CBU6",
        /*03*/ "ACM32G103CBT6",
        /*04*/ "ACM32G103RBT6",
        /*05*/ "ACM32G103KCU6",
        /*06*/ "ACM32G103CCU6",
        /*07*/ "ACM32G103CCT6",
        /*08*/ "ACM32G103RCT6",
        /*09*/ "ACM32G103VCT6",
    };


    /// <summary>
    /// Packaged型号和对应Package写NVR的数据
    /// </summary>
    public static string[] NVR_materiel_Lion ={   /// NVR_materiel
        "ACM32G103KBU6 @ 32 @ 128  @ QFN32   @ 0x00080220=0x00200080 &0x00080300=0xffffffff &0x00080304=0xffffffff &0x0008030C=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32G103CBU6 @ 32 @ 128  @ QFN48   @ 0x00080220=0x00200080 &0x00080300=0xffffffff &0x00080304=0xffffffff &0x0008030C=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32G103CBT6 @ 32 @ 128  @ LQFP48  @ 0x00080220=0x00200080 &0x00080300=0xffffffff &0x00080304=0xffffffff &0x0008030C=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32G103RBT6 @ 32 @ 128  @ LQFP64  @ 0x00080220=0x00200080 &0x00080300=0xffffffff &0x00080304=0xffffffff &0x0008030C=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32G103KCU6 @ 64 @ 320  @ QFN32   @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xffffffff &0x0008030C=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32G103CCU6 @ 64 @ 320  @ QFN48   @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xffffffff &0x0008030C=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32G103CCT6 @ 64 @ 320  @ LQFP48  @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xffffffff &0x0008030C=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32G103RCT6 @ 64 @ 320  @ LQFP64  @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xffffffff &0x0008030C=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32G103VCT6 @ 64 @ 320  @ LQFP100 @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xffffffff &0x0008030C=0xffffffff  & 0x000802BC=0x73568CA9",
    };


    /// <summary>
    /// Packaged型号和对应Package类型
    /// </summary>
    public static List<String> list_Cheetah = new List<string>
    {
        "",
        /*01*/ "ACM32FP400KEU7",
        /*02*/ "",
        /*03*/ "ACM32FP401KEU7",
        /*04*/ "ACM32FP401KGU6",
        /*05*/ "ACM32FP401KKU6",
        /*06*/ "ACM32FP402KKU6",
        /*07*/ "ACM32FP401REU7",
        /*08*/ "ACM32FP401TEU6",
        /*09*/ "ACM32FP401RKU6",

        /*10*/ "",
        /*11*/ "ACM32F403KCU7",
        /*12*/ "ACM32F403CCT7",
        /*13*/ "ACM32F403RCT7",
        /*14*/ "ACM32F403VCT7",
        /*15*/ "ACM32F403KEU7",
        /*16*/ "ACM32F403CET7",
        /*17*/ "ACM32F403CEU7",
        /*18*/ "ACM32F403RET7",
        /*19*/ "ACM32F403VET7",
        /*20*/ "ACM32F403VKT7",
        /*21*/ "ACM32F433RET6",
        /*22*/ "ACM32F433VET6",

        /*23*/ "",
        /*24*/ "ACM32F303KBU7",
        /*25*/ "ACM32F303CBT7",
        /*26*/ "ACM32F303RBT7",
        /*27*/ "ACM32F303KCU7",
        /*28*/ "ACM32F303CCT7",
        /*29*/ "ACM32F303RCT7",
    };

    /// <summary>
    /// Packaged型号和对应Package写NVR的数据
    /// </summary>
    public static string[] NVR_materiel_Cheetah ={   /// NVR_materiel
        "ACM32FP400KEU7 @ 128 @ 512 @ QFN32   @ 0x00080220=0x00800200 &0x00080300=0x7FFCFBFD &0x00080304=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32FP401KEU7 @ 192 @ 512  @ QFN32  @ 0x00080220=0xffffffff &0x00080300=0x7FFCFBFD &0x00080304=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32FP401KGU6 @ 192 @ 1024  @ QFN32  @ 0x00080220=0xffffffff &0x00080300=0x7FFfFfFD &0x00080304=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32FP401KKU6 @ 192 @ 2560  @ QFN32 @ 0x00080220=0xffffffff &0x00080300=0x7FFCFBFD &0x00080304=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32FP402KKU6 @ 192 @ 2560  @ QFN32 @ 0x00080220=0xffffffff &0x00080300=0x7FFfFfFD &0x00080304=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32FP401REU7 @ 192 @ 512  @ QFN64  @ 0x00080220=0xffffffff &0x00080300=0x7FFCFFFD &0x00080304=0xffffffff   & 0x000802BC=0x73568CA9",
        "ACM32FP401TEU6 @ 192 @ 512 @ QFN88   @ 0x00080220=0xffffffff &0x00080300=0x7FFCFFFD &0x00080304=0xffffffff  & 0x000802BC=0x73568CA9",
        "ACM32FP401RKU6 @ 192 @ 2560 @ QFN64  @ 0x00080220=0xffffffff &0x00080300=0x7FFCFFFD &0x00080304=0xffffffff   & 0x000802BC=0x73568CA9",
        
        "ACM32F403KCU7 @ 96 @ 256 @ QFN32  @ 0x00080220=0x00600100 &0x00080300=0xFFFFFBFF &0x00080304=0xFFFFFFFF   & 0x000802BC=0x73568CA9",
        "ACM32F403CCT7 @ 96 @ 256 @ LQFP48 @ 0x00080220=0x00600100 &0x00080300=0xffffffff &0x00080304=0xFFFFFFFF   & 0x000802BC=0x73568CA9",
        "ACM32F403RCT7 @ 96 @ 256 @ LQFP64 @ 0x00080220=0x00600100 &0x00080300=0xffffffff &0x00080304=0xFFFFFFFF   & 0x000802BC=0x73568CA9",
        "ACM32F403VCT7 @ 96 @ 256 @ LQFP100 @ 0x00080220=0x00600100 &0x00080300=0xffffffff &0x00080304=0xFFFFFFFF   & 0x000802BC=0x73568CA9",
        "ACM32F403KEU7 @ 192 @ 512 @ QFN32 @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xFFFFFFFF  & 0x000802BC=0x73568CA9",
        "ACM32F403CET7 @ 192 @ 512 @ LQFP48 @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xFFFFFFFF   & 0x000802BC=0x73568CA9",
        "ACM32F403CEU7 @ 192 @ 512 @ QFN48 @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xFFFFFFFF   & 0x000802BC=0x73568CA9",
        "ACM32F403RET7 @ 192 @ 512 @ LQFP64 @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xFFFFFFFF  & 0x000802BC=0x73568CA9",
        "ACM32F403VET7 @ 192 @ 512 @ LQFP100 @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xFFFFFFFF  & 0x000802BC=0x73568CA9",
        "ACM32F403VKT7 @ 192 @ 512 @ LQFP100 @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xFFFFFFFF  & 0x000802BC=0x73568CA9",
        "ACM32F433RET6 @ 192 @ 512 @ LQFP64 @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xFFFFFFFF  & 0x000802BC=0x73568CA9",
        "ACM32F433VET6 @ 192 @ 512 @ LQFP100 @ 0x00080220=0xffffffff &0x00080300=0xffffffff &0x00080304=0xFFFFFFFF  & 0x000802BC=0x73568CA9",
         
        "ACM32F303KBU7 @ 32 @ 128 @ QFN32  @ 0x00080220=0x00200080 &0x00080300=0xFFFDFBFF &0x00080304=0xFFFFFFFF  & 0x000802BC=0x73568CA9 ",
        "ACM32F303CBT7 @ 32 @ 128 @ LQFP48 @ 0x00080220=0x00200080 &0x00080300=0xFFFDFFFF &0x00080304=0xffffffff   & 0x000802BC=0x73568CA9",   
        "ACM32F303RBT7 @ 32 @ 128 @ LQFP64 @ 0x00080220=0x00200080 &0x00080300=0xFFFDFFFF &0x00080304=0xFFFFFFFF   & 0x000802BC=0x73568CA9",      
        "ACM32F303KCU7 @ 64 @ 256 @ QFN32  @ 0x00080220=0x00400100 &0x00080300=0xFFFDFBFF &0x00080304=0xFFFFFFFF   & 0x000802BC=0x73568CA9",
        "ACM32F303CCT7 @ 64 @ 256 @ LQFP48 @ 0x00080220=0x00400100 &0x00080300=0xFFFDFFFF &0x00080304=0xFFFFFFFF   & 0x000802BC=0x73568CA9",
        "ACM32F303RCT7 @ 64 @ 256 @ LQFP64 @ 0x00080220=0x00400100 &0x00080300=0xFFFDFFFF &0x00080304=0xFFFFFFFF   & 0x000802BC=0x73568CA9",
    };




    /// <summary>
    /// Packaged型号和对应Package类型
    /// </summary>
    public static List<string> list_Tigger = new List<string>
    {
          "",
          /*01*/ "ACM32F030E8P7",
          /*02*/ "ACM32F030K8U7",
          /*03*/ "ACM32F030K8T7",
          /*04*/ "ACM32F030C8T7",
          /*05*/ "ACM32F030R8T7",

          /*06*/ "",
          /*07*/ "ACM32F070KBU7",
          /*08*/ "ACM32F070KBU7M",
          /*09*/ "ACM32F070KBT7",
          /*10*/ "ACM32F070KBT7M",
          /*11*/ "ACM32F020KBT7",
          /*12*/ "ACM32F070CBU7C",
          /*13*/ "ACM32F070CBT7",
          /*14*/ "ACM32F070RBT7",

          /*15*/ "",
          /*16*/ "ACM32FP001CBU7",
          /*17*/ "ACM32FP001RBT7",
    };


    /// <summary>
    /// Packaged型号和对应Package写NVR的数据
    /// </summary>
    public static string[] NVR_materiel_Tigger ={   /// NVR_materiel
        "ACM32F030E8P7 @ 8 @ 64 @ TSSOP28   @ 0x00080220=0x00080040 &0x00080300=0xFFFD7DFF", 
        "ACM32F030K8U7 @ 8 @ 64 @ QFN32     @ 0x00080220=0x00080040 &0x00080300=0xFFFF7DFF",
        "ACM32F030K8T7 @ 8 @ 64 @ LQFP32     @ 0x00080220=0x00080040 &0x00080300=0xFFFF7DFF",
        "ACM32F030C8T7 @ 16 @ 64 @ LQFP48     @ 0x00080220=0x00100040 &0x00080300=0xFFFFFFFF",
        "ACM32F030R8T7 @ 16 @ 64 @ LQFP64     @ 0x00080220=0x00100040 &0x00080300=0xFFFFFFFF",

        "ACM32F070KBU7 @ 32 @ 128 @ QFN32     @ 0x00080220=0xffffffff &0x00080300=0xFFFF7DFF",
        "ACM32F070KBU7M @ 32 @ 128 @ QFN32     @ 0x00080220=0xffffffff &0x00080300=0xffffffff",
        "ACM32F070KBT7 @ 32 @ 128 @ LQFP32     @ 0x00080220=0xffffffff &0x00080300=0xFFFF7DFF",
        "ACM32F070KBT7M @ 32 @ 128 @ LQFP32     @ 0x00080220=0xffffffff &0x00080300=0xffffffff",
        "ACM32F020KBT7 @ 32 @ 128 @ LQFP32     @ 0x00080220=0xffffffff &0x00080300=0xffffffff",
        "ACM32F070CBU7C @ 32 @ 128 @ QFN48     @ 0x00080220=0xffffffff &0x00080300=0xffffffff",
        "ACM32F070CBT7 @ 32 @ 128 @ LQFP48     @ 0x00080220=0xffffffff &0x00080300=0xffffffff",
        "ACM32F070RBT7 @ 32 @ 128 @ LQFP64     @ 0x00080220=0xffffffff &0x00080300=0xffffffff",

        "ACM32FP001CBU7 @ 32 @ 128 @ QFN48     @ 0x00080220=0xffffffff &0x00080300=0x7FFFFDFF", 
        "ACM32FP001RBT7 @ 32 @ 128 @ QFN64     @ 0x00080220=0xffffffff &0x00080300=0x7FFFFDFF",
    };
}

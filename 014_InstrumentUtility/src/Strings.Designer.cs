namespace InstrumentUtility {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Strings {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Strings() {}
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("InstrumentUtility.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ___Error__0__ {
            get {
                return ResourceManager.GetString(":  Error[{0}]", resourceCulture);
            }
        }
        
        internal static string _0__Diagnostics_Check_Failed {
            get {
                return ResourceManager.GetString("{0} Diagnostics Check Failed", resourceCulture);
            }
        }
        
        internal static string _0__Diagnostics_Check_Succeeded {
            get {
                return ResourceManager.GetString("{0} Diagnostics Check Succeeded", resourceCulture);
            }
        }
        
        internal static string A_Size___Left_to_Right {
            get {
                return ResourceManager.GetString("A Size - Left to Right", resourceCulture);
            }
        }
        
        internal static string A_Size___Right_to_Left {
            get {
                return ResourceManager.GetString("A Size - Right to Left", resourceCulture);
            }
        }
        
        internal static string Accelerometer_failure {
            get {
                return ResourceManager.GetString("Accelerometer failure", resourceCulture);
            }
        }
        
        internal static string ADC_failure {
            get {
                return ResourceManager.GetString("ADC failure", resourceCulture);
            }
        }
        
        internal static string Address_Mode____0_ {
            get {
                return ResourceManager.GetString("Address Mode:  {0}", resourceCulture);
            }
        }
        
        internal static string Alternate_DNS_server____0_ {
            get {
                return ResourceManager.GetString("Alternate DNS server:  {0}", resourceCulture);
            }
        }
        
        internal static string Ambient_temperature____0_ {
            get {
                return ResourceManager.GetString("Ambient temperature:  {0}", resourceCulture);
            }
        }
        
        internal static string B_Size___Left_to_Right {
            get {
                return ResourceManager.GetString("B Size - Left to Right", resourceCulture);
            }
        }
        
        internal static string B_Size___Right_to_Left {
            get {
                return ResourceManager.GetString("B Size - Right to Left", resourceCulture);
            }
        }
        
        internal static string Boot_version____0_ {
            get {
                return ResourceManager.GetString("Boot version:  {0}", resourceCulture);
            }
        }
        
        internal static string Building_data_buffer {
            get {
                return ResourceManager.GetString("Building data buffer", resourceCulture);
            }
        }
        
        internal static string C_Size___Left_to_Right {
            get {
                return ResourceManager.GetString("C Size - Left to Right", resourceCulture);
            }
        }
        
        internal static string C_Size___Right_to_Left {
            get {
                return ResourceManager.GetString("C Size - Right to Left", resourceCulture);
            }
        }
        
        internal static string Calibrate {
            get {
                return ResourceManager.GetString("Calibrate", resourceCulture);
            }
        }
        
        internal static string Calibrate_Table_Top {
            get {
                return ResourceManager.GetString("Calibrate Table Top", resourceCulture);
            }
        }
        
        internal static string Calibrate_Table_Top_Complete {
            get {
                return ResourceManager.GetString("Calibrate Table Top Complete", resourceCulture);
            }
        }
        
        internal static string Calibrating_new_read_head {
            get {
                return ResourceManager.GetString("Calibrating new read head", resourceCulture);
            }
        }
        
        internal static string Calibration_plaque_serial_number____0_ {
            get {
                return ResourceManager.GetString("Calibration plaque serial number:  {0}", resourceCulture);
            }
        }
        
        internal static string Calibration_Tile_Replacement {
            get {
                return ResourceManager.GetString("Calibration Tile Replacement", resourceCulture);
            }
        }
        
        internal static string Calibration_Tile_Replacement_procedure_successfully_completed_ {
            get {
                return ResourceManager.GetString("Calibration Tile Replacement procedure successfully completed.", resourceCulture);
            }
        }
        
        internal static string Configure_device_for_inputs_failed {
            get {
                return ResourceManager.GetString("Configure device for inputs failed", resourceCulture);
            }
        }
        
        internal static string Configure_device_for_inputs_succeeded {
            get {
                return ResourceManager.GetString("Configure device for inputs succeeded", resourceCulture);
            }
        }
        
        internal static string Configure_device_for_optics_failed {
            get {
                return ResourceManager.GetString("Configure device for optics failed", resourceCulture);
            }
        }
        
        internal static string Configure_device_for_optics_succeeded {
            get {
                return ResourceManager.GetString("Configure device for optics succeeded", resourceCulture);
            }
        }
        
        internal static string Could_not_reestablish_a_connection_to_device_after_enabling_boot_mode___Please_verify_that_the_device_is_properly_connected_and_try_again_ {
            get {
                return ResourceManager.GetString("Could not reestablish a connection to device after enabling boot mode.  Please verif" +
                        "y that the device is properly connected and try again.", resourceCulture);
            }
        }
        
        internal static string D_Size___Left_to_Right {
            get {
                return ResourceManager.GetString("D Size - Left to Right", resourceCulture);
            }
        }
        
        internal static string D_Size___Right_to_Left {
            get {
                return ResourceManager.GetString("D Size - Right to Left", resourceCulture);
            }
        }
        
        internal static string Default_gateway____0_ {
            get {
                return ResourceManager.GetString("Default gateway:  {0}", resourceCulture);
            }
        }
        
        internal static string Densitometer {
            get {
                return ResourceManager.GetString("Densitometer", resourceCulture);
            }
        }
        
        internal static string DHCP {
            get {
                return ResourceManager.GetString("DHCP", resourceCulture);
            }
        }
        
        internal static string DHCP_with_Auto_IP {
            get {
                return ResourceManager.GetString("DHCP with Auto IP", resourceCulture);
            }
        }
        
        internal static string Diagnostic_Error_while_Executing_Command___Message__0___Details__1__ {
            get {
                return ResourceManager.GetString("Diagnostic Error while Executing Command:  Message[{0}] Details[{1}]", resourceCulture);
            }
        }
        
        internal static string DiagnosticsReport__0__txt {
            get {
                return ResourceManager.GetString("DiagnosticsReport_{0}.txt", resourceCulture);
            }
        }
        
        internal static string DiagnosticsReport_txt {
            get {
                return ResourceManager.GetString("DiagnosticsReport.txt", resourceCulture);
            }
        }
        
        internal static string Disabling_LED_test_failed {
            get {
                return ResourceManager.GetString("Disabling LED test failed", resourceCulture);
            }
        }
        
        internal static string Disabling_LED_test_succeeded {
            get {
                return ResourceManager.GetString("Disabling LED test succeeded", resourceCulture);
            }
        }
        
        internal static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }
        
        internal static string E_Size___Left_to_Right {
            get {
                return ResourceManager.GetString("E Size - Left to Right", resourceCulture);
            }
        }
        
        internal static string E_Size___Right_to_Left {
            get {
                return ResourceManager.GetString("E Size - Right to Left", resourceCulture);
            }
        }
        
        internal static string EEPROMA__Station__failure {
            get {
                return ResourceManager.GetString("EEPROMA (Station) failure", resourceCulture);
            }
        }
        
        internal static string EEPROMB__Head__failure {
            get {
                return ResourceManager.GetString("EEPROMB (Head) failure", resourceCulture);
            }
        }
        
        internal static string EEPROMC__Lamp__failure {
            get {
                return ResourceManager.GetString("EEPROMC (Lamp) failure", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string Error_while_building_new_software_data_buffer___This_is_most_likely_because_the_X_Rite_firmware_hex_file_is_incompatible_with_this_device___Please_verify_you_have_the_correct_file_and_try_again_ {
            get {
                return ResourceManager.GetString("Error while building new software data buffer.  This is most likely because the AlraLio" +
                        " firmware hex file is incompatible with this device.  Please verify you have the" +
                        " correct file and try again.", resourceCulture);
            }
        }
        
        internal static string Error_while_flashing_new_firmware___Please_cycle_power_the_device_and_then_reconnect___The_repeat_the_firmware_download_operation_ {
            get {
                return ResourceManager.GetString("Error while flashing new firmware.  Please cycle power the device and then reconnect." +
                        "  The repeat the firmware download operation.", resourceCulture);
            }
        }
        
        internal static string Error_while_getting_firmware_loading_properties_from_device___Please_verify_that_the_device_is_properly_connected_and_try_again_ {
            get {
                return ResourceManager.GetString("Error while getting firmware loading properties from device.  Please verify that the " +
                        "device is properly connected and try again.", resourceCulture);
            }
        }
        
        internal static string Error_while_initializing_device_for_firmware_load___Please_verify_that_the_device_is_properly_connected_and_try_again_ {
            get {
                return ResourceManager.GetString("Error while initializing device for firmware load.  Please verify that the device is" +
                        " properly connected and try again.", resourceCulture);
            }
        }
        
        internal static string Error_while_parsing_X_Rite_firmware_hex_file___0_____Please_verify_that_this_is_a_valid_hex_firmware_file_and_that_no_other_applications_are_using_this_file_and_try_again_ {
            get {
                return ResourceManager.GetString("Error while parsing AlraLio firmware hex file [{0}].  Please verify that this is a vali" +
                        "d hex firmware file and that no other applications are using this file and try a" +
                        "gain.", resourceCulture);
            }
        }
        
        internal static string Error_while_putting_device_into_boot_mode___Please_verify_that_the_device_is_properly_connected_and_try_again_ {
            get {
                return ResourceManager.GetString("Error while putting device into boot mode.  Please verify that the device is properly" +
                        " connected and try again.", resourceCulture);
            }
        }
        
        internal static string Error_while_sending_new_software_data_packet___Please_verify_that_the_device_is_properly_connected_and_try_again_ {
            get {
                return ResourceManager.GetString("Error while sending new software data packet.  Please verify that the device is prope" +
                        "rly connected and try again.", resourceCulture);
            }
        }
        
        internal static string Ethernet_Configuration_Loaded {
            get {
                return ResourceManager.GetString("Ethernet Configuration Loaded", resourceCulture);
            }
        }
        
        internal static string Ethernet_configuration_successfully_loaded___Please_return_to_the_Connection_Information_tab_to_reconnect_using_the_new_settings_ {
            get {
                return ResourceManager.GetString("Ethernet configuration successfully loaded.  Please return to the Connection Informat" +
                        "ion tab to reconnect using the new settings.", resourceCulture);
            }
        }
        
        internal static string Ethernet_failure {
            get {
                return ResourceManager.GetString("Ethernet failure", resourceCulture);
            }
        }
        
        internal static string F_Size___Left_to_Right {
            get {
                return ResourceManager.GetString("F Size - Left to Right", resourceCulture);
            }
        }
        
        internal static string F_Size___Right_to_Left {
            get {
                return ResourceManager.GetString("F Size - Right to Left", resourceCulture);
            }
        }
        
        internal static string Failed_to_connect_ {
            get {
                return ResourceManager.GetString("Failed to connect.", resourceCulture);
            }
        }
        
        internal static string Failed_to_connect_to_the_scanning_device__Please_make_sure_the_device_is_plugged_in_and_powered_on__Also_ensure_that_the_cables_are_properly_connected_to_the_computer_or_network_and_try_again_ {
            get {
                return ResourceManager.GetString("Failed to connect to the scanning device. Please make sure the device is plugged in a" +
                        "nd powered on. Also ensure that the cables are properly connected to the compute" +
                        "r or network and try again.", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_ambient_temperature {
            get {
                return ResourceManager.GetString("Failed to get ambient temperature", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_calibration_plaque_serial_number {
            get {
                return ResourceManager.GetString("Failed to get calibration plaque serial number", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_firmware_boot_version {
            get {
                return ResourceManager.GetString("Failed to get firmware boot version", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_firmware_version {
            get {
                return ResourceManager.GetString("Failed to get firmware version", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_instrument_error_codes {
            get {
                return ResourceManager.GetString("Failed to get instrument error codes", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_instrument_type {
            get {
                return ResourceManager.GetString("Failed to get instrument type", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_lamp_serial_number {
            get {
                return ResourceManager.GetString("Failed to get lamp serial number", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_lamp_temperature {
            get {
                return ResourceManager.GetString("Failed to get lamp temperature", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_lamp_time {
            get {
                return ResourceManager.GetString("Failed to get lamp time", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_network_settings_from_device__Please_verify_that_the_device_is_connected_and_has_power_and_try_again_ {
            get {
                return ResourceManager.GetString("Failed to get network settings from device. Please verify that the device is connected" +
                        " and has power and try again.", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_OEM_type {
            get {
                return ResourceManager.GetString("Failed to get OEM type", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_optics_type {
            get {
                return ResourceManager.GetString("Failed to get optics type", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_read_head_serial_number {
            get {
                return ResourceManager.GetString("Failed to get read head serial number", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_station_serial_number {
            get {
                return ResourceManager.GetString("Failed to get station serial number", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_track_length {
            get {
                return ResourceManager.GetString("Failed to get track length", resourceCulture);
            }
        }
        
        internal static string Failed_to_get_transport_type {
            get {
                return ResourceManager.GetString("Failed to get transport type", resourceCulture);
            }
        }
        
        internal static string Failed_to_load_network_settings_to_device__Please_verify_that_the_device_is_connected_and_has_power_and_try_again_ {
            get {
                return ResourceManager.GetString("Failed to load network settings to device. Please verify that the device is connected" +
                        " and has power and try again.", resourceCulture);
            }
        }
        
        internal static string Failed_to_load_new_Calibration_Tile_values___Please_verify_that_the_device_is_connected_and_has_power_and_try_again_ {
            get {
                return ResourceManager.GetString("Failed to load new Calibration Tile values.  Please verify that the device is connect" +
                        "ed and has power and try again.", resourceCulture);
            }
        }
        
        internal static string Failed_to_load_the_xrc_calibration_value_file___Please_confirm_this_is_the_xrc_file_that_came_with_your_calibration_assembly_and_that_the_file_is_not_being_used_by_any_other_applications_ {
            get {
                return ResourceManager.GetString("Failed to load the xrc calibration value file.  Please confirm this is the xrc file t" +
                        "hat came with your calibration assembly and that the file is not being used by a" +
                        "ny other applications.", resourceCulture);
            }
        }
        
        internal static string Failed_to_query_instrument_network_settings {
            get {
                return ResourceManager.GetString("Failed to query instrument network settings", resourceCulture);
            }
        }
        
        internal static string Failed_to_reconnect_to_the_device__Please_verify_that_the_device_has_power_and_try_again_ {
            get {
                return ResourceManager.GetString("Failed to reconnect to the device. Please verify that the device has power and try aga" +
                        "in.", resourceCulture);
            }
        }
        
        internal static string Failed_to_run_instrument_self_test {
            get {
                return ResourceManager.GetString("Failed to run instrument self test", resourceCulture);
            }
        }
        
        internal static string Failed_writing_file__0__ {
            get {
                return ResourceManager.GetString("Failed writing file {0}.", resourceCulture);
            }
        }
        
        internal static string Firmware_Load_Completed {
            get {
                return ResourceManager.GetString("Firmware Load Completed", resourceCulture);
            }
        }
        
        internal static string Firmware_version____0_ {
            get {
                return ResourceManager.GetString("Firmware version:  {0}", resourceCulture);
            }
        }
        
        internal static string Flash_failure {
            get {
                return ResourceManager.GetString("Flash failure", resourceCulture);
            }
        }
        
        internal static string Flashing_green_LED_test_failed {
            get {
                return ResourceManager.GetString("Flashing green LED test failed", resourceCulture);
            }
        }
        
        internal static string Flashing_green_LED_test_succeeded {
            get {
                return ResourceManager.GetString("Flashing green LED test succeeded", resourceCulture);
            }
        }
        
        internal static string Flashing_new_data_buffer___Do_not_disconnect_the_device_ {
            get {
                return ResourceManager.GetString("Flashing new data buffer.  Do not disconnect the device!", resourceCulture);
            }
        }
        
        internal static string Flashing_orange_LED_test_failed {
            get {
                return ResourceManager.GetString("Flashing orange LED test failed", resourceCulture);
            }
        }
        
        internal static string Flashing_orange_LED_test_succeeded {
            get {
                return ResourceManager.GetString("Flashing orange LED test succeeded", resourceCulture);
            }
        }
        
        internal static string Flashing_red_LED_test_failed {
            get {
                return ResourceManager.GetString("Flashing red LED test failed", resourceCulture);
            }
        }
        
        internal static string Flashing_red_LED_test_succeeded {
            get {
                return ResourceManager.GetString("Flashing red LED test succeeded", resourceCulture);
            }
        }
        
        internal static string G_Size___Left_to_Right {
            get {
                return ResourceManager.GetString("G Size - Left to Right", resourceCulture);
            }
        }
        
        internal static string G_Size___Right_to_Left {
            get {
                return ResourceManager.GetString("G Size - Right to Left", resourceCulture);
            }
        }
        
        internal static string Getting_device_firmware_loading_properties {
            get {
                return ResourceManager.GetString("Getting device firmware loading properties", resourceCulture);
            }
        }
        
        internal static string GPIO_failure {
            get {
                return ResourceManager.GetString("GPIO failure", resourceCulture);
            }
        }
        
        internal static string Head_3_3V_supply_failure {
            get {
                return ResourceManager.GetString("Head 3.3V supply failure", resourceCulture);
            }
        }
        
        internal static string Head_replacement_calibration_failed__Please_verify_that_the_protective_cover_is_open_and_the_read_head_reticule_lines_up_with_the_targeting_crosshairs_on_the_calibration_plaque_assembly_and_try_again_ {
            get {
                return ResourceManager.GetString("Head replacement calibration failed. Please verify that the protective cover is open" +
                        " and the read head reticule lines up with the targeting crosshairs on the calibr" +
                        "ation plaque assembly and try again.", resourceCulture);
            }
        }
        
        internal static string If_the_beginning_of_the_laser_line_is_above_the_colorbar_ {
            get {
                return ResourceManager.GetString("If the beginning of the laser line is above the colorbar:", resourceCulture);
            }
        }
        
        internal static string If_the_beginning_of_the_laser_line_is_below_the_colorbar_ {
            get {
                return ResourceManager.GetString("If the beginning of the laser line is below the colorbar:", resourceCulture);
            }
        }
        
        internal static string If_the_end_of_the_laser_line_is_above_the_colorbar_ {
            get {
                return ResourceManager.GetString("If the end of the laser line is above the colorbar:", resourceCulture);
            }
        }
        
        internal static string If_the_end_of_the_laser_line_is_below_the_colorbar_ {
            get {
                return ResourceManager.GetString("If the end of the laser line is below the colorbar:", resourceCulture);
            }
        }
        
        internal static string If_the_laser_line_is_above_the_colorbar_ {
            get {
                return ResourceManager.GetString("If the laser line is above the colorbar:", resourceCulture);
            }
        }
        
        internal static string If_the_laser_line_is_below_the_colorbar_ {
            get {
                return ResourceManager.GetString("If the laser line is below the colorbar:", resourceCulture);
            }
        }
        
        internal static string Initializing_device_for_firmware_load {
            get {
                return ResourceManager.GetString("Initializing device for firmware load", resourceCulture);
            }
        }
        
        internal static string Inputs {
            get {
                return ResourceManager.GetString("Inputs", resourceCulture);
            }
        }
        
        internal static string Inputs_Check {
            get {
                return ResourceManager.GetString("Inputs Check", resourceCulture);
            }
        }
        
        internal static string Instrument_error_codes____0_ {
            get {
                return ResourceManager.GetString("Instrument error codes:  {0}", resourceCulture);
            }
        }
        
        internal static string Instrument_self_test_failed {
            get {
                return ResourceManager.GetString("Instrument self test failed", resourceCulture);
            }
        }
        
        internal static string Instrument_self_test_returned_result_of__0_ {
            get {
                return ResourceManager.GetString("Instrument self test returned result of {0}", resourceCulture);
            }
        }
        
        internal static string Instrument_self_test_succeeded {
            get {
                return ResourceManager.GetString("Instrument self test succeeded", resourceCulture);
            }
        }
        
        internal static string Instrument_type____0_ {
            get {
                return ResourceManager.GetString("Instrument type:  {0}", resourceCulture);
            }
        }
        
        internal static string Invalid_Alternate_DNS_Server_address___Address_must_be_valid_IPv4_format__xxx_xxx_xxx_xxx__ {
            get {
                return ResourceManager.GetString("Invalid Alternate DNS Server address.  Address must be valid IPv4 format (xxx.xxx.xxx." +
                        "xxx).", resourceCulture);
            }
        }
        
        internal static string Invalid_Default_Gateway_address___Address_must_be_valid_IPv4_format__xxx_xxx_xxx_xxx__ {
            get {
                return ResourceManager.GetString("Invalid Default Gateway address.  Address must be valid IPv4 format (xxx.xxx.xxx.xxx)" +
                        ".", resourceCulture);
            }
        }
        
        internal static string Invalid_IP_address___Address_must_be_valid_IPv4_format__xxx_xxx_xxx_xxx__ {
            get {
                return ResourceManager.GetString("Invalid IP address.  Address must be valid IPv4 format (xxx.xxx.xxx.xxx).", resourceCulture);
            }
        }
        
        internal static string Invalid_Preferred_DNS_Server_address___Address_must_be_valid_IPv4_format__xxx_xxx_xxx_xxx__ {
            get {
                return ResourceManager.GetString("Invalid Preferred DNS Server address.  Address must be valid IPv4 format (xxx.xxx.xxx." +
                        "xxx).", resourceCulture);
            }
        }
        
        internal static string invalid_response___0___from_instrument {
            get {
                return ResourceManager.GetString("invalid response [{0}] from instrument", resourceCulture);
            }
        }
        
        internal static string Invalid_Subnet_Mask_address___Address_must_be_valid_IPv4_format__xxx_xxx_xxx_xxx__ {
            get {
                return ResourceManager.GetString("Invalid Subnet Mask address.  Address must be valid IPv4 format (xxx.xxx.xxx.xxx).", resourceCulture);
            }
        }
        
        internal static string IOX__IO_Expander__failure {
            get {
                return ResourceManager.GetString("IOX (IO Expander) failure", resourceCulture);
            }
        }
        
        internal static string IP_Address____0_ {
            get {
                return ResourceManager.GetString("IP Address:  {0}", resourceCulture);
            }
        }
        
        internal static string Is_the_laser_off_ {
            get {
                return ResourceManager.GetString("Is the laser off?", resourceCulture);
            }
        }
        
        internal static string Is_the_laser_on_ {
            get {
                return ResourceManager.GetString("Is the laser on?", resourceCulture);
            }
        }
        
        internal static string Is_the_LED_on_the_read_head_flashing_green_ {
            get {
                return ResourceManager.GetString("Is the LED on the read head flashing green?", resourceCulture);
            }
        }
        
        internal static string Is_the_LED_on_the_read_head_flashing_orange_ {
            get {
                return ResourceManager.GetString("Is the LED on the read head flashing orange?", resourceCulture);
            }
        }
        
        internal static string Is_the_LED_on_the_read_head_flashing_red_ {
            get {
                return ResourceManager.GetString("Is the LED on the read head flashing red?", resourceCulture);
            }
        }
        
        internal static string Is_the_read_head_at_the_end_of_the_console_ {
            get {
                return ResourceManager.GetString("Is the read head at the end of the console?", resourceCulture);
            }
        }
        
        internal static string Is_the_read_head_at_the_home_position_ {
            get {
                return ResourceManager.GetString("Is the read head at the home position?", resourceCulture);
            }
        }
        
        internal static string Lamp_has_been_replaced___Need_to_run_Lamp_Replacement_procedure {
            get {
                return ResourceManager.GetString("Lamp has been replaced!  Need to run Lamp Replacement procedure", resourceCulture);
            }
        }
        
        internal static string Lamp_replacement_calibration_failed__Please_verify_that_the_protective_cover_is_open_and_the_read_head_reticule_lines_up_with_the_targeting_crosshairs_on_the_calibration_plaque_assembly_and_try_again_ {
            get {
                return ResourceManager.GetString("Lamp replacement calibration failed. Please verify that the protective cover is open a" +
                        "nd the read head reticule lines up with the targeting crosshairs on the calibrat" +
                        "ion plaque assembly and try again.", resourceCulture);
            }
        }
        
        internal static string Lamp_serial_number____0_ {
            get {
                return ResourceManager.GetString("Lamp serial number:  {0}", resourceCulture);
            }
        }
        
        internal static string Lamp_temperature____0_ {
            get {
                return ResourceManager.GetString("Lamp temperature:  {0}", resourceCulture);
            }
        }
        
        internal static string Lamp_time____0__hours {
            get {
                return ResourceManager.GetString("Lamp time:  {0} hours", resourceCulture);
            }
        }
        
        internal static string Laser {
            get {
                return ResourceManager.GetString("Laser", resourceCulture);
            }
        }
        
        internal static string Laser_button_input_test_failed {
            get {
                return ResourceManager.GetString("Laser button input test failed", resourceCulture);
            }
        }
        
        internal static string Laser_button_input_test_succeeded {
            get {
                return ResourceManager.GetString("Laser button input test succeeded", resourceCulture);
            }
        }
        
        internal static string Laser_Check {
            get {
                return ResourceManager.GetString("Laser Check", resourceCulture);
            }
        }
        
        internal static string Laser_failure {
            get {
                return ResourceManager.GetString("Laser failure", resourceCulture);
            }
        }
        
        internal static string LED {
            get {
                return ResourceManager.GetString("LED", resourceCulture);
            }
        }
        
        internal static string LED_Check {
            get {
                return ResourceManager.GetString("LED Check", resourceCulture);
            }
        }
        
        internal static string Legacy_Pre_Release_Optics {
            get {
                return ResourceManager.GetString("Legacy Pre-Release Optics", resourceCulture);
            }
        }

        internal static string Loading_data_packet__0__of__1_ {
            get {
                return ResourceManager.GetString("Loading data packet {0} of {1}", resourceCulture);
            }
        }
        
        internal static string Loading_Firmware {
            get {
                return ResourceManager.GetString("Loading Firmware", resourceCulture);
            }
        }
        
        internal static string Measurement_button_input_test_failed {
            get {
                return ResourceManager.GetString("Measurement button input test failed", resourceCulture);
            }
        }
        
        internal static string Measurement_button_input_test_succeeded {
            get {
                return ResourceManager.GetString("Measurement button input test succeeded", resourceCulture);
            }
        }
        
        internal static string Motor_failure {
            get {
                return ResourceManager.GetString("Motor failure", resourceCulture);
            }
        }
        
        internal static string Move_to_end_of_console_test_failed {
            get {
                return ResourceManager.GetString("Move to end of console test failed", resourceCulture);
            }
        }
        
        internal static string Move_to_end_of_console_test_succeeded {
            get {
                return ResourceManager.GetString("Move to end of console test succeeded", resourceCulture);
            }
        }
        
        internal static string Move_to_home_test_failed {
            get {
                return ResourceManager.GetString("Move to home test failed", resourceCulture);
            }
        }
        
        internal static string Move_to_home_test_succeeded {
            get {
                return ResourceManager.GetString("Move to home test succeeded", resourceCulture);
            }
        }
        
        internal static string Network_Settings_ {
            get {
                return ResourceManager.GetString("Network Settings:", resourceCulture);
            }
        }
        
        internal static string Non_Polarized_and_Polarized_Optics {
            get {
                return ResourceManager.GetString("Non-Polarized and Polarized Optics", resourceCulture);
            }
        }
        
        internal static string Non_Polarized_Optics {
            get {
                return ResourceManager.GetString("Non-Polarized Optics", resourceCulture);
            }
        }
        
        internal static string OEM_type____0_ {
            get {
                return ResourceManager.GetString("OEM type:  {0}", resourceCulture);
            }
        }
        
        internal static string Open_the_calibration_plaque_assembly_and_align_the_measurement_reticule_with_the_targeting_crosshairs_ {
            get {
                return ResourceManager.GetString("Open the calibration plaque assembly and align the measurement reticule with the targ" +
                        "eting crosshairs.", resourceCulture);
            }
        }
        
        internal static string Optics {
            get {
                return ResourceManager.GetString("Optics", resourceCulture);
            }
        }
        
        internal static string Optics_Check {
            get {
                return ResourceManager.GetString("Optics Check", resourceCulture);
            }
        }
        
        internal static string Optics_type____0_ {
            get {
                return ResourceManager.GetString("Optics type:  {0}", resourceCulture);
            }
        }
        
        internal static string Parsing_X_Rite_firmware_file {
            get {
                return ResourceManager.GetString("Parsing AlraLio firmware file", resourceCulture);
            }
        }
        
        internal static string Please_disconnect_AC_power_from_the_scanning_system_before_advancing_to_the_next_step_ {
            get {
                return ResourceManager.GetString("Please disconnect AC power from the scanning system before advancing to the next step." +
                        "", resourceCulture);
            }
        }
        
        internal static string Please_move_the_device_to_the_portion_of_the_table_top_that_you_would_like_to_calibrate_ {
            get {
                return ResourceManager.GetString("Please move the device to the portion of the table top that you would like to calibrat" +
                        "e.", resourceCulture);
            }
        }
        
        internal static string Polarized_Optics {
            get {
                return ResourceManager.GetString("Polarized Optics", resourceCulture);
            }
        }
        
        internal static string Preferred_DNS_server____0_ {
            get {
                return ResourceManager.GetString("Preferred DNS server:  {0}", resourceCulture);
            }
        }
        
        internal static string Preparing_device_for_data_packet_transfer {
            get {
                return ResourceManager.GetString("Preparing device for data packet transfer", resourceCulture);
            }
        }
        
        internal static string Press_the_large_measurement_button_on_the_read_head_and_then_press__OK_ {
            get {
                return ResourceManager.GetString("Press the large measurement button on the read head and then press \'OK\'", resourceCulture);
            }
        }
        
        internal static string Press_the_small_laser_button_on_the_read_head_and_then_press__OK_ {
            get {
                return ResourceManager.GetString("Press the small laser button on the read head and then press \'OK\'", resourceCulture);
            }
        }
        
        internal static string Read_head_has_been_attached___Need_to_run_Head_Replacement_procedure {
            get {
                return ResourceManager.GetString("Read head has been attached!  Need to run Head Replacement procedure", resourceCulture);
            }
        }
        
        internal static string Read_head_has_been_changed___Need_to_run_Head_Replacement_procedure {
            get {
                return ResourceManager.GetString("Read head has been changed!  Need to run Head Replacement procedure", resourceCulture);
            }
        }
        
        internal static string Read_head_serial_number____0_ {
            get {
                return ResourceManager.GetString("Read head serial number:  {0}", resourceCulture);
            }
        }
        
        internal static string Register_failure {
            get {
                return ResourceManager.GetString("Register failure", resourceCulture);
            }
        }
        
        internal static string Running_instrument_self_test___ {
            get {
                return ResourceManager.GetString("Running instrument self test...", resourceCulture);
            }
        }
        
        internal static string SDRAM_failure {
            get {
                return ResourceManager.GetString("SDRAM failure", resourceCulture);
            }
        }
        
        internal static string Select_Calibration_Tile_Replacement_File {
            get {
                return ResourceManager.GetString("Select Calibration Tile Replacement File", resourceCulture);
            }
        }
        
        internal static string Select_Firmware_Update_file {
            get {
                return ResourceManager.GetString("Select Firmware Update file", resourceCulture);
            }
        }
        
        internal static string Serial_failure {
            get {
                return ResourceManager.GetString("Serial failure", resourceCulture);
            }
        }
        
        internal static string Slide_the_protective_cover_back_into_place_to_protect_the_calibration_plaque_ {
            get {
                return ResourceManager.GetString("Slide the protective cover back into place to protect the calibration plaque.", resourceCulture);
            }
        }
        
        internal static string Software_has_sent_the_flash_new_firmware_command__but_the_device_has_failed_to_reconnect___Please_cycle_power_to_device_and_then_reconnect___If_firmware_version_has_not_been_updated__please_repeat_the_firmware_download_operation_ {
            get {
                return ResourceManager.GetString("Software has sent the flash new firmware command, but the device has failed to reconne" +
                        "ct.  Please cycle power to device and then reconnect.  If firmware version has n" +
                        "ot been updated, please repeat the firmware download operation.", resourceCulture);
            }
        }
        
        internal static string Spectrophotometer {
            get {
                return ResourceManager.GetString("Spectrophotometer", resourceCulture);
            }
        }
        
        internal static string SPI_failure {
            get {
                return ResourceManager.GetString("SPI failure", resourceCulture);
            }
        }
        
        internal static string SRAM_failure {
            get {
                return ResourceManager.GetString("SRAM failure", resourceCulture);
            }
        }
        
        internal static string Starting__0__Diagnostics_Check_ {
            get {
                return ResourceManager.GetString("Starting {0} Diagnostics Check:", resourceCulture);
            }
        }
        
        internal static string Starting_Complete_System_Diagnostics_Check_ {
            get {
                return ResourceManager.GetString("Starting Complete System Diagnostics Check:", resourceCulture);
            }
        }
        
        internal static string Starting_System_Diagnostics_Check_ {
            get {
                return ResourceManager.GetString("Starting System Diagnostics Check:", resourceCulture);
            }
        }
        
        internal static string Static_IP {
            get {
                return ResourceManager.GetString("Static IP", resourceCulture);
            }
        }
        
        internal static string Station_serial_number____0_ {
            get {
                return ResourceManager.GetString("Station serial number:  {0}", resourceCulture);
            }
        }
        
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        internal static string Subnet_mask____0_ {
            get {
                return ResourceManager.GetString("Subnet mask:  {0}", resourceCulture);
            }
        }
        
        internal static string System_Check_Failed_ {
            get {
                return ResourceManager.GetString("System Check Failed.", resourceCulture);
            }
        }
        
        internal static string System_Check_Passed_ {
            get {
                return ResourceManager.GetString("System Check Passed.", resourceCulture);
            }
        }
        
        internal static string Table_top_was_successfully_calibrated__Please_restart_the_PressTool_for_the_changes_to_take_effect_ {
            get {
                return ResourceManager.GetString("Table top was successfully calibrated. Please restart the PressTool for the changes to" +
                        " take effect.", resourceCulture);
            }
        }
        
        internal static string TerminalOutput__0__txt {
            get {
                return ResourceManager.GetString("TerminalOutput_{0}.txt", resourceCulture);
            }
        }
        
        internal static string There_was_a_problem_communicating_with_the_device_while_exiting_this_procedure___Please_verify_your_connection_and_reconnect_if_necessary_before_initiating_additional_maintenance_procedures_ {
            get {
                return ResourceManager.GetString("There was a problem communicating with the device while exiting this procedure.  Pleas" +
                        "e verify your connection and reconnect if necessary before initiating additiona" +
                        "l maintenance procedures.", resourceCulture);
            }
        }
        
        internal static string There_was_a_problem_turning_off_the_laser___Most_likely_you_have_lost_your_connection_to_the_device___Please_verify_your_connection_and_reconnect_if_necessary_before_initiating_additional_maintenance_procedures_ {
            get {
                return ResourceManager.GetString("There was a problem turning off the laser.  Most likely you have lost your connection" +
                        " to the device.  Please verify your connection and reconnect if necessary before" +
                        " initiating additional maintenance procedures.", resourceCulture);
            }
        }
        
        internal static string There_was_a_problem_turning_on_the_laser___Most_likely_you_have_lost_your_connection_to_the_device___If_you_cannot_manually_turn_on_the_laser_by_pressing_the_small_button_on_the_read_head__you_will_be_unable_to_complete_this_procedure_ {
            get {
                return ResourceManager.GetString("There was a problem turning on the laser.  Most likely you have lost your connection t" +
                        "o the device.  If you cannot manually turn on the laser by pressing the small bu" +
                        "tton on the read head, you will be unable to complete this procedure.", resourceCulture);
            }
        }
        
        internal static string Third_Party_Device {
            get {
                return ResourceManager.GetString("Third Party Device", resourceCulture);
            }
        }
        
        internal static string Track_length____0__mm {
            get {
                return ResourceManager.GetString("Track length:  {0} mm", resourceCulture);
            }
        }
        
        internal static string Transport_type____0_ {
            get {
                return ResourceManager.GetString("Transport type:  {0}", resourceCulture);
            }
        }
        
        internal static string Turn_both_adjustment_screws_in_the_clockwise_direction_to_move_the_laser_line_up_onto_the_colorbar_ {
            get {
                return ResourceManager.GetString("Turn both adjustment screws in the clockwise direction to move the laser line up onto" +
                        " the colorbar.", resourceCulture);
            }
        }
        
        internal static string Turn_both_adjustment_screws_in_the_counterclockwise_direction_to_move_the_laser_line_down_onto_the_colorbar_ {
            get {
                return ResourceManager.GetString("Turn both adjustment screws in the counterclockwise direction to move the laser line " +
                        "down onto the colorbar.", resourceCulture);
            }
        }
        
        internal static string Turn_off_laser_test_failed {
            get {
                return ResourceManager.GetString("Turn off laser test failed", resourceCulture);
            }
        }
        
        internal static string Turn_off_laser_test_succeeded {
            get {
                return ResourceManager.GetString("Turn off laser test succeeded", resourceCulture);
            }
        }
        
        internal static string Turn_on_laser_test_failed {
            get {
                return ResourceManager.GetString("Turn on laser test failed", resourceCulture);
            }
        }
        
        internal static string Turn_on_laser_test_succeeded {
            get {
                return ResourceManager.GetString("Turn on laser test succeeded", resourceCulture);
            }
        }
        
        internal static string Turn_the_back_adjustment_screw_in_the_clockwise_direction_to_move_the_end_of_the_laser_line_down_onto_the_colorbar_ {
            get {
                return ResourceManager.GetString("Turn the back adjustment screw in the clockwise direction to move the end of the laser" +
                        " line down onto the colorbar.", resourceCulture);
            }
        }
        
        internal static string Turn_the_back_adjustment_screw_in_the_counterclockwise_direction_to_move_the_end_of_the_laser_line_up_onto_the_colorbar_ {
            get {
                return ResourceManager.GetString("Turn the back adjustment screw in the counterclockwise direction to move the end of the" +
                        " laser line up onto the colorbar.", resourceCulture);
            }
        }
        
        internal static string Turn_the_front_adjustment_screw_in_the_clockwise_direction_to_move_the_beginning_of_the_laser_line_up_onto_the_colorbar_ {
            get {
                return ResourceManager.GetString("Turn the front adjustment screw in the clockwise direction to move the beginning of the" +
                        " laser line up onto the colorbar.", resourceCulture);
            }
        }
        
        internal static string Turn_the_front_adjustment_screw_in_the_counterclockwise_direction_to_move_the_beginning_of_the_laser_line_down_onto_the_colorbar_ {
            get {
                return ResourceManager.GetString("Turn the front adjustment screw in the counterclockwise direction to move the beginnin" +
                        "g of the laser line down onto the colorbar.", resourceCulture);
            }
        }
        
        internal static string TWI_failure {
            get {
                return ResourceManager.GetString("TWI failure", resourceCulture);
            }
        }
        
        internal static string unknown_address_mode {
            get {
                return ResourceManager.GetString("unknown address mode", resourceCulture);
            }
        }
        
        internal static string Unknown_Device_type {
            get {
                return ResourceManager.GetString("Unknown Device type", resourceCulture);
            }
        }
        
        internal static string Unknown_instrument_type {
            get {
                return ResourceManager.GetString("Unknown instrument type", resourceCulture);
            }
        }
        
        internal static string Unknown_Optics {
            get {
                return ResourceManager.GetString("Unknown Optics", resourceCulture);
            }
        }
        
        internal static string unknown_status_failure {
            get {
                return ResourceManager.GetString("unknown status failure", resourceCulture);
            }
        }
        
        internal static string Unknown_transport_type {
            get {
                return ResourceManager.GetString("Unknown transport type", resourceCulture);
            }
        }
        
        internal static string USB_failure {
            get {
                return ResourceManager.GetString("USB failure", resourceCulture);
            }
        }
        
        internal static string User_Verification {
            get {
                return ResourceManager.GetString("User Verification", resourceCulture);
            }
        }
        
        internal static string White_Calibration_Failed___Please_verify_that_the_protective_cover_is_open_and_the_read_head_reticule_lines_up_with_the_targeting_crosshairs_on_the_calibration_plaque_assembly_ {
            get {
                return ResourceManager.GetString("White Calibration Failed.  Please verify that the protective cover is open and the rea" +
                        "d head reticule lines up with the targeting crosshairs on the calibration plaque" +
                        " assembly.", resourceCulture);
            }
        }
        
        internal static string White_optical_verification_failed {
            get {
                return ResourceManager.GetString("White optical verification failed", resourceCulture);
            }
        }
        
        internal static string White_optical_verification_failed____0__dE {
            get {
                return ResourceManager.GetString("White optical verification failed:  {0} dE", resourceCulture);
            }
        }
        
        internal static string White_optical_verification_failed___Could_not_configure_optics {
            get {
                return ResourceManager.GetString("White optical verification failed:  Could not configure optics", resourceCulture);
            }
        }
        
        internal static string White_optical_verification_failed_with_exception___0__ {
            get {
                return ResourceManager.GetString("White optical verification failed with exception [{0}]", resourceCulture);
            }
        }
        
        internal static string White_optical_verification_succeeded____0__dE {
            get {
                return ResourceManager.GetString("White optical verification succeeded:  {0} dE", resourceCulture);
            }
        }
        
        internal static string X_Motor {
            get {
                return ResourceManager.GetString("X Motor", resourceCulture);
            }
        }
        
        internal static string X_Motor_Check {
            get {
                return ResourceManager.GetString("X Motor Check", resourceCulture);
            }
        }
        
        internal static string X_Rite_calibration_files {
            get {
                return ResourceManager.GetString("AlraLio calibration files", resourceCulture);
            }
        }
        
        internal static string X_Rite_Device {
            get {
                return ResourceManager.GetString("AlraLio Device", resourceCulture);
            }
        }
        
        internal static string X_Rite_firmware_files {
            get {
                return ResourceManager.GetString("AlraLio firmware files", resourceCulture);
            }
        }
    }
}
